using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Touch_Key_Algorithm;
using communication;
using System.Threading;
using System.Drawing;
using System.Data;
using System.Xml;
namespace SELMEDOR
{
    public class PublicClass
    {
        public static bool g_bSelectRD = false;

        public static bool multiChannelThreadStopFlag = false;
        public static bool singleChannelThreadStopFlag = false;
        
        public static DataTable dtLanguage = null;
        public static DataTable dtAnalyze = null;
        public static int iLG = 2;

        public static int iMultChannelCtrl = 0;
        public static int iWaveFlag = 0;
                
        private static int iTimeOutSeconds = 5;
        public static  int iDelayTime = 2000;        
        public static int iReadCount = 400;

        public static string strFTPIP = "toolsftp.example";
        public static string strRemortPath = "uploadfile/download/TOOLS";
        public static string strFTPUserID = "<FTP_USER>";
        public static string strFTPPwd = "<FTP_PASSWORD>";
        public static string softver1 = "";
        public static string softver2 = "";
        public static string mcuver1 = "";
        public static string mcuver2 = "";
        public TKAlgorithmClass tkalg = new TKAlgorithmClass();
        public static byte[] keystatusArr = new byte[4];

        private static CommunicationBusiness comm = new CommunicationBusiness();

        #region public interface function
        public static void OptDBValue(ComboBox cmbTmp, string strValue, string strValueDefault)
        {
            try
            {
                cmbTmp.SelectedIndexChanged -= par_gen_cmb_SelectedIndexChanged;
                cmbTmp.Leave -= par_gen_cmb_Leave;
                cmbTmp.Tag = null;  //取值表只属于本次"#"列表，换型号后不沿用上一型号的

                string str_other = strValue.Length > 0 ? strValue.Substring(0, 1) : "";
                switch (str_other)
                {
                    case "#":                        
                        cmbTmp.DropDownStyle = ComboBoxStyle.DropDownList;

                        string[] substr = strValue.Substring(1).Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                        if (substr.Length > 0)
                        {
                            string[] strname = new string[substr.Length];
                            string[] strvlaue = new string[substr.Length];

                            for (int index = 0; index < substr.Length; index++)
                            {
                                if (substr[index].Contains(":"))
                                {
                                    string[] strSubName = substr[index].Split(':');
                                    strname[index] = strSubName[1];
                                    strvlaue[index] = strSubName[0];
                                }
                            }
                            SetComboxItems(cmbTmp, strname);
                            cmbTmp.Tag = strvlaue;

                            int iValueIndex = 0;
                            for (int index = 0; index < strvlaue.Length; index++)
                            {
                                if (string.Equals(strvlaue[index], strValueDefault))
                                {
                                    iValueIndex = index;
                                    break;
                                }
                            }
                            cmbTmp.SelectedIndex = iValueIndex;
                        }
                        break;
                    case "*":
                        try
                        {
                            cmbTmp.DropDownStyle = ComboBoxStyle.DropDownList;
                            string[] substr2 = strValue.Substring(1).Split(new char[] { '-' });
                            if (substr2.Length == 2)
                            {
                                int iBegin = System.Convert.ToInt32(substr2[0]);
                                int iEnd = System.Convert.ToInt32(substr2[1]);
                                string[] strTemp = new string[iEnd - iBegin + 1];
                                int iTemp = 0;
                                for (int iIndex = iBegin; iIndex <= iEnd; iIndex++)
                                {
                                    strTemp[iTemp++] = iIndex.ToString();
                                }
                                SetComboxItems(cmbTmp, strTemp);
                                cmbTmp.Text = strValueDefault;
                            }
                        }
                        catch (Exception) { }
                        break;
                    case "$":
                        cmbTmp.Items.Clear();
                        cmbTmp.DropDownStyle = ComboBoxStyle.DropDown;
                        cmbTmp.Items.Add(strValueDefault);
                        cmbTmp.Items.Add(strValue.Substring(1));
                        cmbTmp.Text = strValueDefault;
                        cmbTmp.SelectedIndexChanged += par_gen_cmb_SelectedIndexChanged;
                        cmbTmp.Leave += par_gen_cmb_Leave;
                        break;
                    default:
                        cmbTmp.Enabled = false;
                        break;
                }
            }
            catch (Exception) { }
        }

        private static void SetComboxItems(ComboBox cmb, string[] strs)
        {
            try
            {
                if (cmb == null) return;
                cmb.Items.Clear();
                cmb.Tag = null;
                for (int i = 0; i < strs.Length; i++)
                {
                    cmb.Items.Add(strs[i]);
                }
            }
            catch (Exception) { }
        }
             
        /// <summary>
        /// 根据键值获取语言
        /// 
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetLanguageInfor(string key)
        {
            string strLanguage = "";
            try
            {
                if (dtLanguage != null)
                {
                    DataRow dr = dtLanguage.Rows.Find(key.ToLower());
                    if (dr != null)
                        strLanguage = dr[iLG].ToString();
                }
            }
            catch (Exception)
            { }
            return strLanguage;
        }
         
        private static void par_gen_cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (((ComboBox)sender).DropDownStyle == ComboBoxStyle.DropDown && ((ComboBox)sender).Enabled)
                {
                    ((ComboBox)sender).SelectedIndex = 0;
                }
            }
            catch (Exception) { }
        }

        private static void par_gen_cmb_Leave(object sender, EventArgs e)
        {
           try
           {
               if (((ComboBox)sender).DropDownStyle == ComboBoxStyle.DropDown && ((ComboBox)sender).Enabled)
               {
                   if (((ComboBox)sender).Items.Count == 2)
                   {
                       string[] item = ((ComboBox)sender).Items[1].ToString().Split(new char[] {'-'});
                       if (item.Length == 2)
                       {
                           int iBegin = System.Convert.ToInt32(item[0]);
                           int iEnd = System.Convert.ToInt32(item[1]);
                           int inum = System.Convert.ToInt32(((ComboBox)sender).Text);
                           if (inum < iBegin || inum > iEnd)
                           {
                               MessageBox.Show(GetLanguageInfor("pub_outrange"));
                               ((ComboBox)sender).SelectedIndex = 0;
                               ((ComboBox)sender).Focus();
                           }
                       }
                   }
               }
           }
           catch (Exception)
           { }
        }

        public static bool ReadUSBData(bool bSingle, int[] iChannel, out int[] iRets)
        {
            bool bRet = false;
            iRets = new int[iChannel.Length*2];
            try
            {
                byte[] bReciveBuf = null;
                int oErrorCode1 = -1;
                string oErrorMsg1 = "";
                if (bSingle)
                {
                    ushort BaseLine=0;
                    ushort Rawdata=0;
                    bRet = cmd_touch_singlechannel_read(out BaseLine, out Rawdata, out oErrorCode1, out oErrorMsg1);
                    if (bRet)
                    {
                        iRets[0] = Rawdata;
                        iRets[1] = BaseLine;
                    }
                    else
                    {
                        MessageBox.Show(GetoErrorCodeInfor(oErrorCode1) + oErrorMsg1);
                    }
                }
                else
                {
                    byte byNum = (byte)iChannel.Length;
                    bRet = cmd_touch_keydiagnosis_read(byNum, out bReciveBuf, out oErrorCode1, out oErrorMsg1);
                    
                    if (bRet)
                    {
                        int index=0;
                        if (iChannel.Length*5 == bReciveBuf.Length)
                        {
                            for (int i = 0; i < bReciveBuf.Length / 5; i++)
                            {
                                iRets[index++] = BitConverter.ToUInt16(bReciveBuf, i*5+2);
                                iRets[index++] = BitConverter.ToUInt16(bReciveBuf, i*5);
                            }
                        }
                        else
                        {
                            MessageBox.Show(GetoErrorCodeInfor(31) + oErrorMsg1);
                        }
                    }
                    else
                    {
                        MessageBox.Show(GetoErrorCodeInfor(oErrorCode1) + oErrorMsg1);
                    }
                }
            }
            catch (Exception)
            { }
            return bRet;
       }
        /// <summary>
        /// 到工具显示的通道数据
        /// </summary>
        /// <param name="bSingle"></param>
        /// <param name="iChannel"></param>
        /// <param name="iRets"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public static bool ReadUSBData(bool bSingle, int[] iChannel, out int[] iRets, out string errMsg,bool bIsCombine=false)
        {
            bool bRet = false;
            errMsg = "";
            iRets = new int[iChannel.Length * 2];
            try
            {
                byte[] bReciveBuf = null;
                int oErrorCode1 = -1;
                string oErrorMsg1 = "";
                if (bSingle)
                {
                    ushort BaseLine = 0;
                    ushort Rawdata = 0;
                    bRet = cmd_touch_singlechannel_read(out BaseLine, out Rawdata, out oErrorCode1, out oErrorMsg1);
                    if (bRet)
                    {
                        iRets[0] = Rawdata;
                        iRets[1] = BaseLine;
                    }
                    else
                    {
                        errMsg = GetoErrorCodeInfor(oErrorCode1) + oErrorMsg1;
                    }
                }
                else
                {
                    byte byNum = (byte)iChannel.Length;
                    bRet = cmd_touch_keydiagnosis_read(byNum, out bReciveBuf, out oErrorCode1, out oErrorMsg1);

                    if (bRet)
                    {
                        int index = 0;
                        if (iChannel.Length * 5 == bReciveBuf.Length)
                        {
                            for (int i = 0; i < bReciveBuf.Length / 5; i++)
                            {
                                iRets[index++] = BitConverter.ToUInt16(bReciveBuf, i * 5 + 2);
                                iRets[index++] = BitConverter.ToUInt16(bReciveBuf, i * 5);
                            }
                        }
                        else
                        {
                            errMsg = GetoErrorCodeInfor(31) + oErrorMsg1;
                        }
                    }
                    else
                    {
                        errMsg= GetoErrorCodeInfor(oErrorCode1) + oErrorMsg1;
                    }
                }
            }
            catch (Exception)
            { }
            return bRet;
        }
        public static bool cmd_touch_setting(ushort[] iSetValue, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -2;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                bRet = comm.cmd_touch_setting(iSetValue, iTimeOutSeconds, out oErrorCode, out oErrorMsg);
            }
            catch (Exception ex)
            {
                oErrorMsg = ex.Message;
            }
            return bRet;
        }
        public static bool cmd_CloseCommunication()
        {
            return comm.CloseCommunication();
        }
        public static bool cmd_touch_AjustParameter(byte[] iSetValue, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                bRet = comm.cmd_touch_Ajustparameter(iSetValue,iTimeOutSeconds, out oErrorCode, out oErrorMsg);
            }
            catch (Exception ex)
            {
                oErrorMsg = ex.Message;
            }
            return bRet;
        }

        public static bool cmd_touch_AjustParameter_ReadStatus(out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                bRet = comm.cmd_touch_AjustParameter_ReadStatus(iTimeOutSeconds,out oErrorCode, out oErrorMsg);
            }
            catch (Exception ex)
            {
                oErrorMsg = ex.Message;
            }
            return bRet;
        }
        public static bool cmd_touch_AjustParameterResult(byte TKchannelcount, out byte[] bReciveBuf, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            bReciveBuf = null;
            try
            {
                bRet = comm.cmd_touch_AjustParameterResult(iTimeOutSeconds,TKchannelcount,out bReciveBuf, out oErrorCode, out oErrorMsg);
            }
            catch (Exception)
            {
            }
            return bRet;
        }
        public static bool cmd_touch_singlechannel_start(byte[] iSetValue,byte TKChannelNum, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                bRet = comm.cmd_touch_singlechannel_start(iSetValue, TKChannelNum,iTimeOutSeconds, out oErrorCode, out oErrorMsg);
            }
            catch (Exception ex)
            {
                oErrorMsg = ex.Message;
            }
            return bRet;
        }
        public static bool cmd_touch_singlechannel_read(out ushort BaseLine, out ushort Rawdata, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            BaseLine = 0;
            Rawdata = 0;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                bRet = comm.cmd_touch_singlechannel_read(iTimeOutSeconds,out BaseLine,out Rawdata,out oErrorCode,out oErrorMsg);
            }
            catch (Exception ex)
            {
                oErrorMsg = ex.Message;
            }
            return bRet;
        }
        public static bool cmd_touch_singlechannel_stop(out byte iChar, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            iChar = 0;
            try
            {
                bRet = comm.cmd_touch_singlechannel_stop(iTimeOutSeconds, out iChar, out oErrorCode, out oErrorMsg);
            }
            catch (Exception ex)
            {
                oErrorMsg = ex.Message;
            }
            return bRet;
        }
        public static bool cmd_touch_keydiagnosis_setting(byte[] iSetValue, byte TKChannelNum, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                bRet = comm.cmd_touch_keydiagnosis_setting(iSetValue, TKChannelNum, iTimeOutSeconds, out oErrorCode, out oErrorMsg);
            }
            catch (Exception ex)
            {
                oErrorMsg = ex.Message;
            }
            return bRet;
        }
        public static bool cmd_touch_keydiagnosis_start(byte TKchannelcount, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                bRet = comm.cmd_touch_keydiagnosis_start(TKchannelcount,iTimeOutSeconds, out oErrorCode, out oErrorMsg);
            }
            catch (Exception)
            {
            }
            return bRet;
        }
        public static bool cmd_touch_keydiagnosis_read(byte bChCount,out byte[] bReciveBuf, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            bReciveBuf = null;
            try
            {
                bRet = comm.cmd_touch_keydiagnosis_read(iTimeOutSeconds,bChCount,out bReciveBuf, out oErrorCode, out oErrorMsg);
            }
            catch (Exception)
            {
            }
            return bRet;
        }
        public static bool cmd_touch_keydiagnosis_stop(out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                bRet = comm.cmd_touch_keydiagnosis_stop(iTimeOutSeconds, out oErrorCode, out oErrorMsg);
            }
            catch (Exception)
            {
            }
            return bRet;
        }
        public static bool Len6ToLen6(byte[] bts, out byte[] btsRet, out string strError)
        {
            bool bRet = false;
            btsRet = new byte[6];
            strError = "";
            try
            {
                if (dtAnalyze.Rows.Count > 0)
                {
                    long iHex = 0;
                    long iTemp = 0;
                    int[] iGap = new int[] { 8, 8, 8, 8, 8, 8 };
                    for (int i = 0; i < dtAnalyze.Rows.Count; i++)
                    {
                        if (i != dtAnalyze.Rows.Count - 1)
                        {
                            iGap[i] = Convert.ToInt32(dtAnalyze.Rows[i + 1]["Place"]) - Convert.ToInt32(dtAnalyze.Rows[i]["Place"]);
                        }
                    }
                    int shift = 0;
                    for (int i = 0; i < bts.Length; i++)
                    {
                        iTemp = 0;
                        iTemp |= bts[i];
                        if (i == 0)
                        {
                            iHex |= iTemp;
                        }
                        else
                        {
                            iHex |= iTemp << shift;
                        }
                        shift += iGap[i];
                    }
                    byte[] btst = BitConverter.GetBytes(iHex);
                    Array.Copy(btst, 0, btsRet, 0, btsRet.Length);
                    bRet = true;
                }
                else
                {
                    strError = GetLanguageInfor("pub_pjparexist");
                    bRet = false;
                }
            }
            catch (Exception ex)
            {
                strError = ex.Message;
                bRet = false;
            }
            return bRet;
        }

        public static string GetoErrorCodeInfor(int oErrorCode)
        {
            string strError = "";
            try
            {
                switch (oErrorCode)
                {
                    case 1:
                        strError = GetLanguageInfor("pub_oerrorcode1");
                        break;
                    case 2:
                        strError = GetLanguageInfor("pub_oerrorcode2");
                        break;
                    case 21:
                        strError = GetLanguageInfor("pub_oerrorcode21");
                        break;
                    case 31:
                        strError = GetLanguageInfor("pub_oerrorcode31");
                        break;
                    case 32:
                        strError = GetLanguageInfor("pub_oerrorcode32");
                        break;
                    case 99:
                        strError = GetLanguageInfor("pub_oerrorcode99");
                        break;
                    case 100:
                        strError = GetLanguageInfor("pub_oerrorcode100");
                        break;
                }
            }
            catch
            { }
            return strError;
        }

        #region Single Channel Parts
        /// <summary>
        /// 单通道固定下非组合通道调试工作
        /// </summary>
        /// <param name="lab">label</param>
        /// <param name="num">调试组合通道数量</param>
        /// <param name="BaseLine">非组合通道BaseLine</param>
        /// <param name="RawData">非组合通道RawData</param>
        /// <param name="BaseLineCom">组合通道BaseLine</param>
        /// <param name="RawDataCom">组合通道RawData</param>
        /// <param name="oErrorCode">错误码</param>
        /// <param name="oErrorMsg">错误信息</param>
        /// <returns></returns>
        public static bool SingleChannelTestCombine(Label lab, int num,out ushort[] BaseLine, out ushort[] RawData,out ushort[][] BaseLineCom, out ushort[][] RawDataCom, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            BaseLine = new ushort[iReadCount * 3];
            RawData = new ushort[iReadCount * 3];
            BaseLineCom=new ushort[num][];
            RawDataCom=new ushort[num][];
            for (int i = 0; i < num; i++)
            {
                BaseLineCom[i] = new ushort[iReadCount * 3];
                RawDataCom[i] = new ushort[iReadCount * 3];
            }
            oErrorCode = -1;
            oErrorMsg = "";
            string strInfo = "";
            try
            {
                int iTemp = 0;
                ushort BLine = 0;
                ushort RData = 0;

                strInfo = GetLanguageInfor("sig_step1");
                lab.ForeColor = Color.Black;
                ShowInformation(lab, strInfo);
                Thread.Sleep(iDelayTime);
                ShowInformation(lab, strInfo + GetLanguageInfor("sig_reading"));

                iTemp = 0;
                for (; iTemp < iReadCount; iTemp++)
                {
                    if (!singleChannelThreadStopFlag)
                    {
                        bRet = cmd_touch_keydiagnosis_start((byte)(num + 1), out oErrorCode, out oErrorMsg);
                        if (bRet)
                        {
                            byte[] bReciveBuf = null;
                            bRet = cmd_touch_keydiagnosis_read((byte)(num + 1), out bReciveBuf, out oErrorCode, out oErrorMsg);
                            if ((num + 1) * 5 == bReciveBuf.Length)
                            {
                                int recordCount = bReciveBuf.Length / 5;
                                try
                                {
                                    for (int i = 0; i < recordCount; i++)
                                    {
                                        if (i == 0)
                                        {
                                            BaseLine[iTemp] = BitConverter.ToUInt16(bReciveBuf, i * 5);
                                            RawData[iTemp] = BitConverter.ToUInt16(bReciveBuf, i * 5 + 2);
                                        }
                                        else
                                        {
                                            BaseLineCom[i - 1][iTemp] = BitConverter.ToUInt16(bReciveBuf, i * 5);
                                            RawDataCom[i - 1][iTemp] = BitConverter.ToUInt16(bReciveBuf, i * 5 + 2);
                                        }
                                    }
                                }
                                catch (Exception) { }
                            }
                            else
                            {
                                ShowInformation(lab, GetoErrorCodeInfor(31));
                                return false;
                            }
                        }
                        else
                        {
                            return bRet;
                        }
                    }
                    else
                    {
                        oErrorCode = 0;
                        return false;
                    }
                }
                lab.ForeColor = Color.Red;
                strInfo = GetLanguageInfor("sig_step2");
                ShowInformation(lab, strInfo);
                Thread.Sleep(iDelayTime);
                ShowInformation(lab, strInfo + GetLanguageInfor("sig_reading"));
                iTemp = iReadCount;
                for (; iTemp < iReadCount * 2; iTemp++)
                {
                    if (!singleChannelThreadStopFlag)
                    {
                        bRet = cmd_touch_singlechannel_read(out BLine, out RData, out oErrorCode, out oErrorMsg);
                        if (bRet)
                        {
                            BaseLine[iTemp] = BLine;
                            RawData[iTemp] = RData;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        oErrorCode = 0;
                        return false;
                    }
                }
                bRet = true;
            }
            catch
            { }
            return bRet;
        }
        public static bool SingleChannelTest(Label lab, out ushort[] BaseLine, out ushort[] RawData, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            BaseLine = new ushort[iReadCount*3];
            RawData = new ushort[iReadCount * 3];
            oErrorCode = -1;
            oErrorMsg = "";
            string strInfo = "";
            try
            {
                int iTemp = 0;
                ushort BLine = 0;
                ushort RData = 0;

                strInfo = GetLanguageInfor("sig_step1");
                lab.Invoke(new Action(() => lab.ForeColor = Color.Black));
                ShowInformation(lab, strInfo);
                Thread.Sleep(iDelayTime);
                ShowInformation(lab, strInfo + GetLanguageInfor("sig_reading"));

                iTemp = 0;
                for (; iTemp < iReadCount; iTemp++)
                {
                    if (!singleChannelThreadStopFlag)
                    {
                        bRet = cmd_touch_singlechannel_read(out BLine, out RData,out oErrorCode, out oErrorMsg);
                        if (bRet)
                        {
                            BaseLine[iTemp] = BLine;
                            RawData[iTemp] = RData;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        oErrorCode = 0;
                        return false;
                    }
                }
                lab.Invoke(new Action(() => lab.ForeColor = Color.Red));
                strInfo = GetLanguageInfor("sig_step2");
                ShowInformation(lab, strInfo);
                Thread.Sleep(iDelayTime);
                ShowInformation(lab, strInfo + GetLanguageInfor("sig_reading"));
                iTemp = iReadCount;
                for (; iTemp < iReadCount*2; iTemp++)
                {
                    if (!singleChannelThreadStopFlag)
                    {
                        bRet = cmd_touch_singlechannel_read(out BLine, out RData, out oErrorCode, out oErrorMsg);
                        if (bRet)
                        {
                            BaseLine[iTemp] = BLine;
                            RawData[iTemp] = RData;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        oErrorCode = 0;
                        return false;
                    }
                }
                bRet = true;
            }
            catch
            { }
            return bRet;
        }
        #endregion

        #region MulitChannel parts
        public static bool MultChannelTest(Label lab,int iChCount, out ushort[] BaseLine, out ushort[] RawData, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            BaseLine = new ushort[iReadCount * 2 * iChCount];
            RawData = new ushort[iReadCount * 2 * iChCount];
            for (int i = 0; i < 4; i++)
            {
                keystatusArr[i] = 0;
            }
            oErrorCode = -1;
            oErrorMsg = "";
            string strInfo = "";
            try
            {
                int iTemp = 0;
                ushort[] BLine = null;
                ushort[] RData = null;
                 strInfo = GetLanguageInfor("sig_step1");
                lab.ForeColor = Color.Black;
                ShowInformation(lab, strInfo);
                Thread.Sleep(iDelayTime);
                ShowInformation(lab, strInfo + GetLanguageInfor("sig_reading"));
                byte[] bReciveBuf = null;
                int iStart = 0;
                iTemp = 0;
                for (; iTemp < iReadCount; iTemp++)
                {
                    if(!multiChannelThreadStopFlag)
                    {
                        string strEx = "";
                        bRet = cmd_touch_keydiagnosis_read((byte)iChCount,out bReciveBuf, out oErrorCode, out oErrorMsg);
                        if (iChCount*5 == bReciveBuf.Length)
                        {
                            bRet = OptMultChannelReceiveData(out BLine, out RData, out strEx,bReciveBuf);
                            if (bRet)
                            {
                                Array.Copy(BLine, 0, BaseLine, iStart, BLine.Length);
                                Array.Copy(RData, 0, RawData, iStart, RData.Length);
                                iStart += BLine.Length;
                            }
                            else
                            {
                                ShowInformation(lab, strEx);
                                return false;
                            }
                        }
                        else
                        {
                            ShowInformation(lab, GetoErrorCodeInfor(31));
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                }
                lab.ForeColor = Color.Red;
                strInfo = GetLanguageInfor("sig_step2");
                ShowInformation(lab, strInfo);
                Thread.Sleep(iDelayTime);
                ShowInformation(lab, strInfo + GetLanguageInfor("sig_reading"));
                iTemp = 0;
                for (; iTemp < iReadCount; iTemp++)
                {
                    if (!multiChannelThreadStopFlag)
                    {
                        string strEx = "";
                        bRet = cmd_touch_keydiagnosis_read((byte)iChCount, out bReciveBuf, out oErrorCode, out oErrorMsg);
                        if (iChCount*5 == bReciveBuf.Length)
                        {
                            bRet = OptMultChannelReceiveData(out BLine, out RData, out strEx,bReciveBuf);
                            if (bRet)
                            {
                                Array.Copy(BLine, 0, BaseLine, iStart, BLine.Length);
                                Array.Copy(RData, 0, RawData, iStart, RData.Length);
                                iStart += BLine.Length;
                            }
                            else
                            {
                                ShowInformation(lab, strEx);
                                return false;
                            }
                        }
                        else
                        {
                            ShowInformation(lab, GetoErrorCodeInfor(31));
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                bRet = true;
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }
            return bRet;
        }

        public static bool MultChannelTestEx(Label lab, int iChCount, out ushort[] BaseLine, out ushort[] RawData, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            BaseLine = new ushort[iReadCount * 3 * iChCount];
            RawData = new ushort[iReadCount * 3 * iChCount];
            for (int i = 0; i < 4; i++)
            {
                keystatusArr[i] = 0;
            }
            oErrorCode = -1;
            oErrorMsg = "";
            string strInfo = "";
            try
            {
                int iTemp = 0;
                ushort[] BLine = null;
                ushort[] RData = null;
                strInfo = GetLanguageInfor("sig_step1");
                lab.Invoke(new Action(() => lab.ForeColor = Color.Black));
                ShowInformation(lab, strInfo);
                Thread.Sleep(iDelayTime);
                ShowInformation(lab, strInfo + GetLanguageInfor("sig_reading"));
                byte[] bReciveBuf = null;
                int iStart = 0;
                iTemp = 0;
                for (; iTemp < iReadCount; iTemp++)
                {
                    if (!multiChannelThreadStopFlag)
                    {
                        string strEx = "";
                        bRet = cmd_touch_keydiagnosis_read((byte)iChCount, out bReciveBuf, out oErrorCode, out oErrorMsg);
                        if (bRet)
                        {
                            if (iChCount * 5 == bReciveBuf.Length)
                            {
                                bRet = OptMultChannelReceiveData(out BLine, out RData, out strEx, bReciveBuf);
                                if (bRet)
                                {
                                    Array.Copy(BLine, 0, BaseLine, iStart, BLine.Length);
                                    Array.Copy(RData, 0, RawData, iStart, RData.Length);
                                    iStart += BLine.Length;
                                }
                                else
                                {
                                    ShowInformation(lab, strEx);
                                    return false;
                                }
                            }
                            else
                            {
                                ShowInformation(lab, GetoErrorCodeInfor(31));
                                return false;
                            }
                        }
                        else
                        {
                            ShowInformation(lab, GetoErrorCodeInfor(31));
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                lab.Invoke(new Action(() => lab.ForeColor = Color.Red));
                strInfo = GetLanguageInfor("sig_step2");
                ShowInformation(lab, strInfo);
                Thread.Sleep(iDelayTime);
                ShowInformation(lab, strInfo + GetLanguageInfor("sig_reading"));
                iTemp = 0;
                for (; iTemp < iReadCount; iTemp++)
                {
                    if (!multiChannelThreadStopFlag)
                    {
                        string strEx = "";
                        bRet = cmd_touch_keydiagnosis_read((byte)iChCount, out bReciveBuf, out oErrorCode, out oErrorMsg);
                        if (iChCount * 5 == bReciveBuf.Length)
                        {
                            bRet = OptMultChannelReceiveData(out BLine, out RData, out strEx, bReciveBuf);
                            if (bRet)
                            {
                                Array.Copy(BLine, 0, BaseLine, iStart, BLine.Length);
                                Array.Copy(RData, 0, RawData, iStart, RData.Length);
                                iStart += BLine.Length;
                            }
                            else
                            {
                                ShowInformation(lab, strEx);
                                return false;
                            }
                        }
                        else
                        {
                            ShowInformation(lab, GetoErrorCodeInfor(31));
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                bRet = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return bRet;
        }
        public static bool cmd_touch_keystatus_stop( int type, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                bRet = comm.cmd_touch_keystatus_stop(type, 0.1, out oErrorCode, out oErrorMsg);
            }
            catch (Exception)
            {
            }
            return bRet;
        }
        public static bool cmd_touch_keystatus_start(int type, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                bRet = comm.cmd_touch_keystatus_start(type,0.1, out oErrorCode, out oErrorMsg);
            }
            catch (Exception)
            {
            }
            return bRet;
        }

        public static bool cmd_touch_keystatus_set(int type, byte[] iSetValue, byte TKChannelNum,out byte[] bReciveBuf, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            bReciveBuf = null;
            try
            {
                bRet = comm.cmd_touch_keystatus_Set(type, 0.1,iSetValue, TKChannelNum,out bReciveBuf , out oErrorCode, out oErrorMsg);
            }
            catch (Exception)
            {

            }
            return bRet;
        }
        public static bool cmd_CombineChannels_Set(byte[] iSetValue,out byte[] bReciveBuf, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            bReciveBuf = null;
            try
            {
                bRet = comm.cmd_CombineChannels_Set(iTimeOutSeconds, iSetValue, out bReciveBuf, out oErrorCode, out oErrorMsg);
            }
            catch (Exception)
            {

            }
            return bRet;
        }
        public static bool cmd_slider_scale_Set(int type, byte[] iSetValue, byte TKChannelNum,byte scale, out byte[] bReciveBuf, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            bReciveBuf = null;
            try
            {
                bRet = comm.cmd_slider_scale_Set(type,0.1, iSetValue, TKChannelNum, scale, out bReciveBuf, out oErrorCode, out oErrorMsg);
            }
            catch (Exception)
            {

            }
            return bRet;
        }
        public static bool cmd_slider_keystatus_read(int type, out byte[] bReciveBuf, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            bReciveBuf = null;
            try
            {
                bRet = comm.cmd_slider_keystatus_read(type, 0.2, out bReciveBuf, out oErrorCode, out oErrorMsg);
            }
            catch (Exception)
            {
            }
            return bRet;
        }

        public static bool cmd_touch_keystatus_read(out byte[] bReciveBuf, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            bReciveBuf = null;
            try
            {
                bRet = comm.cmd_touch_keystatus_read(0.2, out bReciveBuf, out oErrorCode, out oErrorMsg);
            }
            catch (Exception)
            {
            }
            return bRet;
        }
        public static bool cmd_touch_keystatus_read_ex(byte groupno, ushort voltage, byte type, out byte[] bReciveBuf, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            bReciveBuf = null;
            try
            {
                bRet = comm.cmd_touch_keystatus_read_ex(1, out bReciveBuf, groupno, type,voltage, out oErrorCode, out oErrorMsg);
            }
            catch (Exception)
            {
            }
            return bRet;
        }

        public static bool cmd_touch_keystatus_read_ex(byte groupno,out byte[] bReciveBuf, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            bReciveBuf = null;
            try
            {
                bRet = comm.cmd_touch_keystatus_read_ex(1, out bReciveBuf, groupno,out oErrorCode, out oErrorMsg);
            }
            catch (Exception)
            {
            }
            return bRet;
        }
        #endregion
        /// <summary>
        /// 解析多通道接收数据
        /// </summary>
        /// <param name="BaseLine"></param>
        /// <param name="RawData"></param>
        /// <param name="strEx"></param>
        /// <param name="bts"></param>
        /// <returns></returns>
        private static bool OptMultChannelReceiveData( out ushort[] BaseLine, out ushort[] RawData, out string strEx, byte[] bts)
        {
            bool bRet = false;
            int iCount = bts.Length / 5;
            BaseLine = new ushort[iCount];
            RawData = new ushort[iCount];
            strEx = "";
            try
            {
                for (int i = 0; i < iCount; i++)
                {
                    BaseLine[i] = BitConverter.ToUInt16(bts, i * 5);
                    RawData[i] = BitConverter.ToUInt16(bts, i * 5 + 2);
                }
                bRet = true;
            }
            catch (Exception ex)
            {
                strEx = ex.Message;
            }
            return bRet;
        }

        private static void ShowInformation(Label lab, string str)
        {
            // From a worker thread the update runs on the label's UI thread, in order.
            if (lab.InvokeRequired)
            {
                lab.Invoke(new Action(() => lab.Text = str));
                return;
            }
            lab.Text = str;
        }
        #endregion

        #region ok
        /// <summary>
        /// 
        /// </summary>
        /// <param name="strPathFile"></param>
        /// <param name="iChannels"></param>
        /// <param name="ParameterOption"></param>
        /// <param name="uSettingPar"></param>
        /// <param name="lstChPars"></param>
        /// <param name="ARMSerieIC"> 是否ARM系列（M032 M011 CMS32M767等带RAM的系列）</param>
        /// <param name="bExpand">是否扩充模式</param>
        /// <returns></returns>
        public static bool WriteHeadFile(string strPathFile, int []iChannels, int ParameterOption, ushort[] uSettingPar,List<object[]> lstChPars,bool ARMSerieIC,bool bExpand= false)
        {
            bool bRet = false;
            try
            {
                double dbCount = 0;
                int iTemp = 0;
                int iCount = 0;
                try
                {
                    int i = 0;
                    while (i < lstChPars[0].Length)
                    {
                        int iChannelNum = System.Convert.ToInt32(lstChPars[8][i]);//小波
                        int iValue = System.Convert.ToInt32(lstChPars[10][i]);//解灵敏度

                        if (iChannelNum == 0 || iValue == 0)
                        {
                            iCount++;
                        }
                        else
                            dbCount += (double)iValue / (double)iChannelNum;
                        i++;
                    }
                    if (lstChPars[0].Length - iCount == 0)
                        iTemp = 0;
                    else
                        iTemp = (int)dbCount / (lstChPars[0].Length - iCount);

                    if (iTemp <= 20)
                    {
                        iTemp = 20;
                    }
                }
                catch (Exception) { }

                List<string> strLst =new List<string>();
                strLst.Add("//*************************************************************************************************");
                if (GetLanguageInfor("ToolName").Equals("RD"))
                strLst.Add(GetLanguageInfor("HeaderFile_Copyright_RDS"));
                else if(GetLanguageInfor("ToolName").Equals("FENTALOR"))
                strLst.Add(GetLanguageInfor("HeaderFile_Copyright_FENTALOR"));
                else strLst.Add(GetLanguageInfor("HeaderFile_Copyright_Common"));
                strLst.Add(GetLanguageInfor("HeaderFile_FileName"));
                strLst.Add(GetLanguageInfor("HeaderFile_Author"));
                strLst.Add(GetLanguageInfor("HeaderFile_Function"));
                strLst.Add(GetLanguageInfor("HeaderFile_Version"));
                strLst.Add(GetLanguageInfor("HeaderFile_Record"));
                strLst.Add("//************************************************************************************************");
                strLst.Add("#ifndef __S_TOUCHKEYCFG_H__");
                strLst.Add("#define __S_TOUCHKEYCFG_H__");
                strLst.Add("#define\t\t    SOCAPI_SET_TOUCHKEY_TOTAL\t\t\t\t\t  " + iChannels.Length);
                //生成配置文件
                string strValues = "";
                if (uSettingPar.Length == 16)
                {
                    //生成设置
                    for (int i = 0; i < 16; i++)
                    {
                        strValues = strValues + uSettingPar[i] + ",";
                    }
                    strValues = strValues.Substring(0, strValues.Length - 1);
                }
                ulong channelMask=0;
                for (int i = 0; i < iChannels.Length; i++)
                {
                    ulong itemp = 1;
                    channelMask |= (itemp << iChannels[i]);
                }
                uint TempByte = 0;
                TempByte = (uint)(channelMask & 0xffffffff);
                strLst.Add("#define\t\t\tSOCAPI_SET_TOUCHKEY_CHANNEL\t\t\t\t\t  0x" + TempByte.ToString("X8"));
                TempByte = (uint)((channelMask >> 32) & 0xffffffff);
                strLst.Add("#define\t\t\tSOCAPI_SET_TOUCHKEY_CHANNEL2\t\t\t      0x" + TempByte.ToString("X8"));
                if (ARMSerieIC)
                strLst.Add("const unsigned int TKCFG[17] = {" + strValues + "," + iTemp.ToString() + "}; ");
                else
                strLst.Add("unsigned int  code TKCFG[17] = {" + strValues + "," + iTemp.ToString() + "}; ");
                //生成配置通道数据
                if (!bExpand)
                {
                    if(ARMSerieIC)
                    strLst.Add("const unsigned char TKChannelCfg[" + iChannels.Length + "][8]={");
                    else strLst.Add("unsigned char code TKChannelCfg[" + iChannels.Length + "][8]={");
                }
                else
                {
                    if(ARMSerieIC)
                    strLst.Add("const unsigned char TKChannelCfg[" + iChannels.Length + "][10]={");
                    else strLst.Add("unsigned char code TKChannelCfg[" + iChannels.Length + "][10]={");
                }

                strValues = "";
                byte []btsTemp = null;
                if (bExpand)
                    btsTemp = new byte[8];
                else
                    btsTemp = new byte[6];
                for (int i = 0; i < lstChPars[0].Length; i++)
                {
                    double dbTravel = 0;
                    double dbSensitive = 0;
                    strValues = "";

                    btsTemp[0] = System.Convert.ToByte(lstChPars[0][i]);
                    strValues = strValues + "0x" + System.Convert.ToString(btsTemp[0], 16).PadLeft(2, '0') + ",";
                    if (bExpand)
                    {
                        btsTemp[1] = System.Convert.ToByte(lstChPars[5][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[1], 16).PadLeft(2, '0') + ",";
                        btsTemp[2] = System.Convert.ToByte(lstChPars[1][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[2], 16).PadLeft(2, '0') + ",";
                        btsTemp[3] = System.Convert.ToByte(lstChPars[2][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[3], 16).PadLeft(2, '0') + ",";
                        btsTemp[4] = System.Convert.ToByte(lstChPars[3][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[4], 16).PadLeft(2, '0') + ",";
                        btsTemp[5] = System.Convert.ToByte(lstChPars[6][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[5], 16).PadLeft(2, '0') + ",";
                        btsTemp[6] = System.Convert.ToByte(lstChPars[12][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[6], 16).PadLeft(2, '0') + ",";
                        btsTemp[7] = System.Convert.ToByte(lstChPars[4][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[7], 16).PadLeft(2, '0') + ",";

                        dbTravel = System.Convert.ToDouble(lstChPars[4][i]) * 10.0 / 100;
                        dbSensitive = System.Convert.ToDouble(lstChPars[11][i]);
                    }
                    else
                    {
                        btsTemp[1] = System.Convert.ToByte(lstChPars[1][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[1], 16).PadLeft(2, '0') + ",";
                        btsTemp[2] = System.Convert.ToByte(lstChPars[2][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[2], 16).PadLeft(2, '0') + ",";
                        btsTemp[3] = System.Convert.ToByte(lstChPars[3][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[3], 16).PadLeft(2, '0') + ",";
                        btsTemp[4] = System.Convert.ToByte(lstChPars[12][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[4], 16).PadLeft(2, '0') + ",";
                        btsTemp[5] = System.Convert.ToByte(lstChPars[4][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[5], 16).PadLeft(2, '0') + ",";

                        dbTravel = System.Convert.ToDouble(lstChPars[4][i]) * 10.0 / 100;
                        dbSensitive = System.Convert.ToDouble(lstChPars[10][i]);
                        dbSensitive = System.Convert.ToDouble(lstChPars[11][i]);
                    }
                    
                    
                    ushort iTrigger = (ushort)(dbTravel * dbSensitive);
                    byte[] btsTry = BitConverter.GetBytes(iTrigger);

                    strValues = strValues + "0x" + System.Convert.ToString(btsTry[1], 16).PadLeft(2, '0') + ",";
                    strValues = strValues + "0x" + System.Convert.ToString(btsTry[0], 16).PadLeft(2, '0') + ",";
                    strLst.Add(strValues);
                }
                strLst.Add("};");
                strLst.Add("#endif");
                //创建文件
                OptTxtFileClass optTxtClass = new OptTxtFileClass(strPathFile);
                bRet = optTxtClass.WriteParToFile(strLst);
            }
            catch (Exception)
            { 
                
            }
            return bRet;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="strPathFile"></param>
        /// <param name="iChannels"></param>
        /// <param name="ParameterOption"></param>
        /// <param name="uSettingPar"></param>
        /// <param name="lstChPars"></param>
        /// <param name="list">组合通道信息</param>
        /// <param name="lcombineChPars"></param>
        /// <param name="ARMSerieIC"> 是否ARM系列（M032 M011 CMS32M767等带RAM的系列）</param>
        /// <param name="bExpand">是否扩充模式</param>
        /// <returns></returns>
        public static bool WriteHeadFileWithCombine(string strPathFile, int[] iChannels, int ParameterOption, ushort[] uSettingPar, List<object[]> lstChPars, List<CombineGroup> list, List<object[]> lcombineChPars, bool ARMSerieIC, bool bExpand = false)
        {
            bool bRet = false;
            try
            {
                double dbCount = 0;
                int iTemp = 0;
                int iCount = 0;
                try
                {
                    int i = 0;
                    while (i < lstChPars[0].Length)
                    {
                        int iChannelNum = System.Convert.ToInt32(lstChPars[8][i]);//小波
                        int iValue = System.Convert.ToInt32(lstChPars[10][i]);//解灵敏度

                        if (iChannelNum == 0 || iValue == 0)
                        {
                            iCount++;
                        }
                        else
                            dbCount += (double)iValue / (double)iChannelNum;
                        i++;
                    }
                    if (lstChPars[0].Length - iCount == 0)
                        iTemp = 0;
                    else
                        iTemp = (int)dbCount / (lstChPars[0].Length - iCount);

                    if (iTemp <= 20)
                    {
                        iTemp = 20;
                    }
                }
                catch (Exception) { }

                List<string> strLst = new List<string>();
                strLst.Add("//*************************************************************************************************");
                if (GetLanguageInfor("ToolName").Equals("RD"))
                    strLst.Add(GetLanguageInfor("HeaderFile_Copyright_RDS"));
                else if (GetLanguageInfor("ToolName").Equals("FENTALOR"))
                    strLst.Add(GetLanguageInfor("HeaderFile_Copyright_FENTALOR"));
                else strLst.Add(GetLanguageInfor("HeaderFile_Copyright_Common"));
                strLst.Add(GetLanguageInfor("HeaderFile_FileName"));
                strLst.Add(GetLanguageInfor("HeaderFile_Author"));
                strLst.Add(GetLanguageInfor("HeaderFile_Function"));
                strLst.Add(GetLanguageInfor("HeaderFile_Version"));
                strLst.Add(GetLanguageInfor("HeaderFile_Record"));
                strLst.Add("//************************************************************************************************");
                strLst.Add("#ifndef __S_TOUCHKEYCFG_H__");
                strLst.Add("#define __S_TOUCHKEYCFG_H__");
                strLst.Add("#define\t\t    SOCAPI_SET_TOUCHKEY_TOTAL\t\t\t\t\t  " + iChannels.Length);
                //生成配置文件
                string strValues = "";
                if (uSettingPar.Length == 16)
                {
                    //生成设置
                    for (int i = 0; i < 16; i++)
                    {
                        strValues = strValues + uSettingPar[i] + ",";
                    }
                    strValues = strValues.Substring(0, strValues.Length - 1);
                }
                ulong channelMask = 0;
                for (int i = 0; i < iChannels.Length; i++)
                {
                    ulong itemp = 1;
                    channelMask |= (itemp << iChannels[i]);
                }
                uint TempByte = 0;
                TempByte = (uint)(channelMask & 0xffffffff);
                strLst.Add("#define\t\t\tSOCAPI_SET_TOUCHKEY_CHANNEL\t\t\t\t\t  0x" + TempByte.ToString("X8"));
                TempByte = (uint)((channelMask >> 32) & 0xffffffff);
                strLst.Add("#define\t\t\tSOCAPI_SET_TOUCHKEY_CHANNEL2\t\t\t      0x" + TempByte.ToString("X8"));
                if (ARMSerieIC)
                    strLst.Add("const unsigned int TKCFG[17] = {" + strValues + "," + iTemp.ToString() + "}; ");
                else
                    strLst.Add("unsigned int  code TKCFG[17] = {" + strValues + "," + iTemp.ToString() + "}; ");
                //生成配置通道数据
                if (!bExpand)
                {
                    if(ARMSerieIC)
                    strLst.Add("const unsigned char TKChannelCfg[" + iChannels.Length + "][8]={");
                    else
                    strLst.Add("unsigned char code TKChannelCfg[" + iChannels.Length + "][8]={");
                }
                else
                {
                    if(ARMSerieIC)
                    strLst.Add("const unsigned char TKChannelCfg[" + iChannels.Length + "][10]={");
                    else
                    strLst.Add("unsigned char code TKChannelCfg[" + iChannels.Length + "][10]={");
                }
                strValues = "";
                byte[] btsTemp = null;
                if (bExpand)
                    btsTemp = new byte[8];
                else
                    btsTemp = new byte[6];
                for (int i = 0; i < lstChPars[0].Length; i++)
                {
                    strValues = "";
                    double dbTravel = 0;
                    double dbSensitive = 0;

                    btsTemp[0] = System.Convert.ToByte(lstChPars[0][i]);
                    strValues = strValues + "0x" + System.Convert.ToString(btsTemp[0], 16).PadLeft(2, '0') + ",";
                    if (bExpand)
                    {
                        btsTemp[1] = System.Convert.ToByte(lstChPars[5][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[1], 16).PadLeft(2, '0') + ",";
                        btsTemp[2] = System.Convert.ToByte(lstChPars[1][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[2], 16).PadLeft(2, '0') + ",";
                        btsTemp[3] = System.Convert.ToByte(lstChPars[2][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[3], 16).PadLeft(2, '0') + ",";
                        btsTemp[4] = System.Convert.ToByte(lstChPars[3][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[4], 16).PadLeft(2, '0') + ",";
                        btsTemp[5] = System.Convert.ToByte(lstChPars[6][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[5], 16).PadLeft(2, '0') + ",";
                        btsTemp[6] = System.Convert.ToByte(lstChPars[12][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[6], 16).PadLeft(2, '0') + ",";
                        btsTemp[7] = System.Convert.ToByte(lstChPars[4][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[7], 16).PadLeft(2, '0') + ",";

                        dbTravel = System.Convert.ToDouble(lstChPars[4][i]) * 10.0 / 100;
                        dbSensitive = System.Convert.ToDouble(lstChPars[11][i]);
                    }
                    else
                    {
                        btsTemp[1] = System.Convert.ToByte(lstChPars[1][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[1], 16).PadLeft(2, '0') + ",";
                        btsTemp[2] = System.Convert.ToByte(lstChPars[2][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[2], 16).PadLeft(2, '0') + ",";
                        btsTemp[3] = System.Convert.ToByte(lstChPars[3][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[3], 16).PadLeft(2, '0') + ",";
                        btsTemp[4] = System.Convert.ToByte(lstChPars[12][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[4], 16).PadLeft(2, '0') + ",";
                        btsTemp[5] = System.Convert.ToByte(lstChPars[4][i]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[5], 16).PadLeft(2, '0') + ",";

                        dbTravel = System.Convert.ToDouble(lstChPars[4][i]) * 10.0 / 100;
                        dbSensitive = System.Convert.ToDouble(lstChPars[11][i]);
                    }
                    
                    ushort iTrigger = (ushort)(dbTravel * dbSensitive);
                    byte[] btsTry = BitConverter.GetBytes(iTrigger);
                    strValues = strValues + "0x" + System.Convert.ToString(btsTry[1], 16).PadLeft(2, '0') + ",";
                    strValues = strValues + "0x" + System.Convert.ToString(btsTry[0], 16).PadLeft(2, '0') + ",";
                    strLst.Add(strValues);
                }
                strLst.Add("};");

                strLst.Add("#define\t\t    SOCAPI_COMBINE_TOUCHKEY_TOTAL\t\t\t\t\t  " + list.Count);
                if (ARMSerieIC)
                strLst.Add("const unsigned char TKCombineChannels[" + list.Count + "][16]={");
                else strLst.Add("unsigned char code TKCombineChannels[" + list.Count + "][16]={");

                foreach (CombineGroup item in list)
                {
                    strValues = "";
                    string[] dataStr = item.channels.Split(new char[] { ',' });
                    int iByte0 = 0;
                    int iByte1 = 0;
                    int iByte2 = 0;
                    int iByte3 = 0;
                    int[] channels = new int[] { iByte0, iByte1, iByte2, iByte3 };
                    for (int i = 0; i < dataStr.Length; i++)
                    {
                        int iChByte = Convert.ToInt32(dataStr[i]);
                        int iIndex = iChByte / 32;
                        channels[iIndex] |= 1 << iChByte;
                    }
                    for (int i = 0; i < channels.Length; i++)
                    {
                        
                        strValues = strValues + "0x" + Convert.ToString((byte)(0x000000ff & channels[i]), 16).PadLeft(2, '0') + ",";
                        strValues = strValues + "0x" + Convert.ToString((byte)((0x0000ff00 & channels[i]) >>8), 16).PadLeft(2, '0') + ",";
                        strValues = strValues + "0x" + Convert.ToString((byte)((0x00ff0000 & channels[i]) >>16), 16).PadLeft(2, '0') + ",";
                        strValues = strValues + "0x" + Convert.ToString((byte)((channels[i] >>24)&0x000000ff), 16).PadLeft(2, '0') + ",";
                    }
                    strLst.Add(strValues);
                }
                strLst.Add("};");
                if (!bExpand)
                {
                    if(ARMSerieIC)
                    strLst.Add("const unsigned char TKCombineChannelCfg[" + list.Count + "][8]={");
                    else
                    strLst.Add("unsigned char code TKCombineChannelCfg[" + list.Count + "][8]={");
                }
                else
                {
                    if(ARMSerieIC)
                    strLst.Add("const unsigned char TKCombineChannelCfg[" + list.Count + "][10]={");
                    else
                    strLst.Add("unsigned char code TKCombineChannelCfg[" + list.Count + "][10]={");
                }

                for (int i = 0; i < list.Count; i++)
                {
                    strValues = "";

                    double dbTravel = 0;
                    double dbSensitive = 0;
                    byte.TryParse(lcombineChPars[i][0].ToString(), out btsTemp[0]);
                    strValues = strValues + "0x" + System.Convert.ToString(btsTemp[0], 16).PadLeft(2, '0') + ",";
                    if (bExpand)
                    {
                        byte.TryParse(lcombineChPars[i][5].ToString(), out btsTemp[1]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[1], 16).PadLeft(2, '0') + ",";
                        byte.TryParse(lcombineChPars[i][1].ToString(), out btsTemp[2]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[2], 16).PadLeft(2, '0') + ",";
                        byte.TryParse(lcombineChPars[i][2].ToString(), out btsTemp[3]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[3], 16).PadLeft(2, '0') + ",";
                        byte.TryParse(lcombineChPars[i][3].ToString(), out btsTemp[4]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[4], 16).PadLeft(2, '0') + ",";
                        byte.TryParse(lcombineChPars[i][6].ToString(), out btsTemp[5]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[5], 16).PadLeft(2, '0') + ",";
                        byte.TryParse(lcombineChPars[i][12].ToString(), out btsTemp[6]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[6], 16).PadLeft(2, '0') + ",";
                        byte.TryParse(lcombineChPars[i][4].ToString(), out btsTemp[7]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[7], 16).PadLeft(2, '0') + ",";

                        double.TryParse(lcombineChPars[i][4].ToString(), out dbTravel);
                        dbTravel = dbTravel * 10.0 / 100;
                        double.TryParse(lcombineChPars[i][11].ToString(), out dbSensitive);
                    }
                    else
                    {
                        byte.TryParse(lcombineChPars[i][1].ToString(), out btsTemp[1]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[1], 16).PadLeft(2, '0') + ",";
                        byte.TryParse(lcombineChPars[i][2].ToString(), out btsTemp[2]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[2], 16).PadLeft(2, '0') + ",";
                        byte.TryParse(lcombineChPars[i][3].ToString(), out btsTemp[3]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[3], 16).PadLeft(2, '0') + ",";
                        byte.TryParse(lcombineChPars[i][12].ToString(), out btsTemp[4]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[4], 16).PadLeft(2, '0') + ",";
                        byte.TryParse(lcombineChPars[i][4].ToString(), out btsTemp[5]);
                        strValues = strValues + "0x" + System.Convert.ToString(btsTemp[5], 16).PadLeft(2, '0') + ",";

                        double.TryParse(lcombineChPars[i][4].ToString(), out dbTravel);
                        dbTravel = dbTravel * 10.0 / 100;
                        double.TryParse(lcombineChPars[i][11].ToString(), out dbSensitive);
                    }
                    

                    ushort iTrigger = (ushort)(dbTravel * dbSensitive);
                    byte[] btsTry = BitConverter.GetBytes(iTrigger);
                    strValues = strValues + "0x" + System.Convert.ToString(btsTry[1], 16).PadLeft(2, '0') + ",";
                    strValues = strValues + "0x" + System.Convert.ToString(btsTry[0], 16).PadLeft(2, '0') + ",";
                    strLst.Add(strValues);
                }
                strLst.Add("};");
                strLst.Add("#endif");
                //创建文件
                OptTxtFileClass optTxtClass = new OptTxtFileClass(strPathFile);
                bRet = optTxtClass.WriteParToFile(strLst);
            }
            catch (Exception)
            {

            }
            return bRet;
        }
        #endregion

        #region 升级使用函数
        public static bool DownLoadFTPFile()
        {
            bool bRet = false;
            try
            {
                FTPHelper ftp = new FTPHelper(strFTPIP, strRemortPath, strFTPUserID, strFTPPwd);
                ftp.Download(Application.StartupPath, "TKtoolsupdate.txt");
                bRet = true;
            }
            catch (Exception) { }
            return bRet;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="softurl">软件下载地址，为空表示无新软件</param>
        /// <returns></returns>
        public static bool CheckUpdataInfor(out string softurl,out string mcuurl)
        {
            bool bRet = false;
            softurl = "";
            mcuurl = "";
            try
            {
                if (CheckDate())
                {
                    OptTxtFileClass optLocal = new OptTxtFileClass(Application.StartupPath + "\\TKlocal.txt");
                    List<string> strLst = optLocal.ReadParFromFile();

                    OptTxtFileClass optWeb = new OptTxtFileClass(Application.StartupPath + "\\TKtoolsupdate.txt");
                    List<string> strWebLst = optWeb.ReadParFromFile();

                    GetVersion(strLst, out softver1, out softurl, out  mcuver1, out  mcuurl);
                    GetVersion(strWebLst, out  softver2, out softurl, out mcuver2, out  mcuurl);
                    {
                        try
                        {
                            if (Convert.ToSingle(softver2) > Convert.ToSingle(softver1))
                            {
                                bRet = true;
                            }
                            else
                            {
                                softurl = "";
                            }
                            if (Convert.ToSingle(mcuver2) > Convert.ToSingle(mcuver1))
                            {
                                bRet = true;
                            }
                            else
                            {
                                mcuurl = "";
                            }
                        }
                        catch (Exception) { }
                    }
                }
            }
            catch (Exception) { }
            return bRet;
        }

        static void GetVersion(List<string> strLst, out string softver,out string softurl,out string mcuver,out string mcuurl)
        {
            softver = "";
            softurl = "";
            mcuver = "";
            mcuurl = "";
            try
            {
                for (int i = 0; i < strLst.Count; i++)
                {
                    if (strLst[i].IndexOf("sofversion") >= 0)
                    {
                        softver = strLst[i].Substring(
                            strLst[i].IndexOf('=') + 1);
                    }
                    else if (strLst[i].IndexOf("sofurl") >= 0)
                    {
                        softurl = strLst[i].Substring(
                            strLst[i].IndexOf('=') + 1);
                    }
                    else if (strLst[i].IndexOf("mcuversion") >= 0)
                    {
                        mcuver = strLst[i].Substring(
                            strLst[i].IndexOf('=') + 1);
                    }
                    else if (strLst[i].IndexOf("mcuurl") >= 0)
                    {
                        mcuurl = strLst[i].Substring(
                            strLst[i].IndexOf('=') + 1);
                    }
                }
            }
            catch (Exception) { }
        }

        static bool CheckDate()
        {
            bool bRet = false;
            try
            {
                OptTxtFileClass optLocal = new OptTxtFileClass(Application.StartupPath + "\\TKlocal.txt");
                List<string> strLst = optLocal.ReadParFromFile();
                for (int i = 0; i < strLst.Count; i++)
                {
                    if (strLst[i].IndexOf("time") >= 0)
                    {
                        string sTime = strLst[i].Substring(
                           strLst[i].IndexOf('=') + 1);
                        if (sTime != DateTime.Now.ToString("yyyyMMdd"))
                        {
                            strLst[i] = "time=" + DateTime.Now.ToString("yyyyMMdd");
                            bRet = true;
                        }
                        break;
                    }
                }
                if (bRet)
                {
                    optLocal.WriteParToFile(strLst);
                }
            }
            catch (Exception) { }
            return bRet;
        }
        /// <summary>
        /// </summary>
        /// <param name="name">节点名称 address</param>
        /// <param name="Xvalue">属性值 value</param>
        public static void UpdateConfig(string name, string Xvalue)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Application.ExecutablePath + ".config");
            XmlNode xNode = null;
            foreach (XmlNode node in xmlDoc.SelectNodes("//add"))
            {
                if (node.Attributes != null && node.Attributes["key"] != null && node.Attributes["key"].Value == name)
                {
                    xNode = node;
                    break;
                }
            }
            XmlElement xElem1 = (XmlElement)xNode;
            xElem1.SetAttribute("value", Xvalue);
            xmlDoc.Save(Application.ExecutablePath + ".config");
        }
        #endregion
    }
}
