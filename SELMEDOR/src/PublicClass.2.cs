/*
 * Static helpers for a WinForms touch-key tuning tool, kept in fields shared across the program.
 * Every device command goes through one shared communication object with a fixed timeout, and
 * exceptions become a false return. The sampling loops fill preallocated baseline/raw arrays while
 * prompting the user on a label. Other helpers fill combo boxes from encoded parameter strings,
 * pack per-channel bytes by the bit positions in dtAnalyze, and write a C header from those bytes.
 * An update check compares version lines in a local text file with those in the file that
 * DownLoadFTPFile saves, so the download must come first, and dtLanguage and dtAnalyze must be
 * loaded before the text and packing helpers return anything useful.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SELMEDOR
{
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Every member except the constructor and tkalg is static, so the class works as a global
    /// holder; an instance only adds its own tkalg object.
    /// </summary>
    public class PublicClass
    {
        public PublicClass() { }
        
        /// <summary>
        /// Polled before every read in MultChannelTest; once set to true, the loop returns false at
        /// its next iteration without changing oErrorCode.
        /// </summary>
        public static Boolean multiChannelThreadStopFlag = false;
        /// <summary>
        /// Polled before every read in SingleChannelTest; once set to true, that method sets
        /// oErrorCode to 0 and returns false, so callers can tell a user stop from a device error.
        /// </summary>
        public static Boolean singleChannelThreadStopFlag = false;
        
        // 语言表
        public static System.Data.DataTable dtLanguage = null;
        // 常规的解析表
        public static System.Data.DataTable dtAnalyze = null;

        // 语言表的列号，0为中文，1为繁体，2为英文，默认是2，初始化函数修改此值
        public static int iLG = 2;
        // 多通道的ID名称
        public static int iMultChannelCtrl = 0;
        // 波形开关,默认是关闭，值是1时为打开
        public static int iWaveFlag = 0;
        // 通信超时时间,5秒 此参数改小可能导致波形解析时丢弃波形
        private static int iTimeOutSeconds = 5;
        // UI元素间延时时间
        public static int iDelayTime = 2000;
        // 粒度调节时每个通道读取次数
        public static int iReadCount = 400;

        /// <summary>
        /// This field and the next three are the server, remote folder and login that
        /// DownLoadFTPFile hands to FTPHelper.
        /// </summary>
        public static String strFTPIP = "files.example";
        public static String strRemortPath = "uploadfile/download/TOOLS";
        public static String strFTPUserID = "FTP_USER_PLACEHOLDER";
        public static String strFTPPwd = "FTP_PASSWORD_PLACEHOLDER";
        /// <summary>
        /// softver1/mcuver1 receive the local versions and softver2/mcuver2 the remote ones in
        /// CheckUpdataInfor; they stay public so other code can show them after a check.
        /// </summary>
        public static String softver1 = "";
        public static String softver2 = "";
        public static String mcuver1 = "";
        public static String mcuver2 = "";

        /// <summary>
        /// Four status bytes that MultChannelTest resets to zero at its start; nothing else here
        /// writes them.
        /// </summary>
        public static byte[] keystatusArr = new byte[4];

        /// <summary>
        /// Single shared connection object; every cmd_ wrapper and cmd_CloseCommunication call it,
        /// so all device traffic goes through this one instance.
        /// </summary>
        private static communication.CommunicationBusiness comm = new communication.CommunicationBusiness();
        /// <summary>
        /// Instance field, created per PublicClass object; none of the static methods here use it.
        /// </summary>
        public Touch_Key_Algorithm.TKAlgorithmClass tkalg = new Touch_Key_Algorithm.TKAlgorithmClass();
        #region 函数声明
        

        /// <summary>
        /// 优化data from DB
        /// </summary>
        public static void OptDBValue(ComboBox cmbTmp, String strValue,String strValueDefault)
        {
            try
            {
                // Detaching first keeps repeated calls on the same combo from stacking duplicate
                // handlers; removing a handler that was never attached does nothing. Only the "$"
                // branch attaches them again.
                cmbTmp.SelectedIndexChanged -= new EventHandler(par_gen_cmb_SelectedIndexChanged);
                cmbTmp.Leave -= new EventHandler(par_gen_cmb_Leave);

                // The first character of strValue selects the format. An empty string gives "" and
                // falls to the default branch, disabling the combo; a null strValue throws here
                // and the outer catch swallows it.
                String strV=strValue.Length>0?strValue.Substring(0,1):"";
                switch (strV)
                {
                    // Format "#a b c": items separated by spaces, for example "#0:off 1:on" gives
                    // the items "0:off" and "1:on". With default "1" the loop below selects index
                    // 1, the first item containing "1:".
                    case "#":
                        cmbTmp.DropDownStyle = ComboBoxStyle.DropDownList;
                        String[] strs = strValue.Substring(1).Split(' ');
                        SetComboxItems(cmbTmp, strs);
                        for (int i = 0; i < cmbTmp.Items.Count; i++)
                        {
                            // This is a substring match, so the first item that contains default +
                            // ":" anywhere wins; a default of "1" would also match an earlier
                            // "11:x". If nothing matches, the selection stays unset.
                            if (cmbTmp.Items[i].ToString().IndexOf(strValueDefault + ":") >= 0)
                            {
                                cmbTmp.SelectedIndex = i;
                                break;
                            }
                        }

                        break;
                    // Format "*lo-hi": each integer from lo to hi becomes one item, for example
                    // "*3-6" gives "3","4","5","6". The default is then assigned as Text.
                    case "*":
                        try
                        {
                            cmbTmp.DropDownStyle = ComboBoxStyle.DropDownList;
                            String[] strs1 = strValue.Substring(1).Split('-');
                            // Any text that does not split into exactly two parts leaves the combo
                            // as a DropDownList with its old items. Non-numeric bounds or hi <
                            // lo-1 (a negative array size) throw and are swallowed by the inner
                            // catch.
                            if (strs1.Length == 2)
                            {
                                int i1 = Convert.ToInt32(strs1[0]);
                                int i2 = Convert.ToInt32(strs1[1]);
                                String[] strs2 = new String[i2 - i1 + 1];
                                int index = 0;
                                for (int i = i1; i <= i2; i++)
                                {
                                    strs2[index++] = i.ToString();
                                }
                                SetComboxItems(cmbTmp, strs2);
                                cmbTmp.Text = strValueDefault;
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        break;
                    // Format "$lo-hi": an editable combo holding two items, the default value at
                    // index 0 and the range text at index 1. The two handlers then snap list picks
                    // back to the default and check typed values against the range when focus
                    // leaves.
                    case "$":
                        cmbTmp.Items.Clear();
                        cmbTmp.DropDownStyle = ComboBoxStyle.DropDown;
                        cmbTmp.Items.Add(strValueDefault);
                        cmbTmp.Items.Add(strValue.Substring(1));
                        cmbTmp.Text = strValueDefault;
                        cmbTmp.SelectedIndexChanged += new EventHandler(par_gen_cmb_SelectedIndexChanged);
                        cmbTmp.Leave += new EventHandler(par_gen_cmb_Leave);
                        break;
                    // Any other first character, or an empty value, disables the combo; a later
                    // SetComboxItems call on the same combo enables it again.
                    default:
                        cmbTmp.Enabled = false;
                        break;
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// 设置combox 内容
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="strs"></param>
        private static void SetComboxItems(ComboBox cmb, String[] strs)
        {
            try
            {
                // A null combo returns without effect. A null strs throws only after Clear,
                // leaving the combo enabled and empty.
                if (cmb == null)
                    return;
                // Re-enables the combo, because an earlier OptDBValue default branch may have
                // disabled the same control.
                cmb.Enabled = true;
                cmb.Items.Clear();
                for (int i = 0; i < strs.Length; i++)
                {
                    cmb.Items.Add(strs[i]);
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// 提取语音信息
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static String GetLanguageInfor(String key)
        {
            // Returns "" when dtLanguage is not loaded, when no row matches, or when the lookup
            // throws; callers concatenate the result without checking it.
            String strTmp = "";
            try
            {
                if (dtLanguage != null)
                {
                    // Rows.Find searches by the table's primary key and throws if none is set,
                    // which the catch turns into "". The key is lowercased first, and iLG then
                    // picks the language column of the matching row.
                    System.Data.DataRow drSelect = dtLanguage.Rows.Find(key.ToLower());
                    if (drSelect != null)
                        strTmp = drSelect[iLG].ToString();
                }
            }
            catch (Exception)
            {
            }
            return strTmp;
        }

        private static void par_gen_cmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only editable combos built by the "$" branch react: any list pick snaps back to
                // item 0 (the default). The range text in item 1 can be seen but not selected, so
                // only typed values change the setting.
                if (((ComboBox)sender).DropDownStyle == ComboBoxStyle.DropDown
                   && ((ComboBox)sender).Enabled)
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
                if (((ComboBox)sender).DropDownStyle == ComboBoxStyle.DropDown
                    && ((ComboBox)sender).Enabled)
                {
                    // Exactly two items marks a combo built by the "$" branch, whose item 1 holds
                    // the "lo-hi" range text.
                    if (((ComboBox)sender).Items.Count == 2)
                    {
                        String[] strs = ((ComboBox)sender).Items[1].ToString().Split('-');
                        if (strs.Length == 2)
                        {
                            int i1 = Convert.ToInt32(strs[0]);
                            int i2 = Convert.ToInt32(strs[1]);
                            // Typed text that is not a whole number throws here, and the catch
                            // swallows it, so such text stays in the box unchecked.
                            int iTmp = Convert.ToInt32(((ComboBox)sender).Text);
                            // For example, with range "10-200" a typed 250 fails the test. The
                            // user sees the pub_outrange message, the combo returns to the default
                            // in item 0, and focus goes back to it.
                            if (iTmp < i1 || iTmp > i2)
                            {
                                MessageBox.Show(PublicClass.GetLanguageInfor("pub_outrange"));
                                ((ComboBox)sender).SelectedIndex = 0;
                                ((ComboBox)sender).Focus();
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { }
        }


        /// <summary>
        /// 读取USB数据
        /// </summary>
        /// <param name="bSingle">true单通道</param>
        /// <param name="iChannel">通道</param>
        /// <param name="iRets">baseline rawdata ,保存baseline rawdata ..</param>
        /// <returns></returns>
        public static Boolean ReadUSBData(Boolean bSingle, int[] iChannel, out int[] iRets)
        {
            Boolean bRet = false;
            // Two slots per channel, raw value first and baseline second. Only iChannel.Length is
            // used; the channel numbers in it are never read.
            iRets = new int[iChannel.Length * 2];
            try
            {
                Byte[] bts = null;
                int iErrorCode = -1;
                String strErro = "";
                // 使用多通道读取，因此将单通道也按照多通道处理了

                if (bSingle)
                {
                    ushort iBaseLine = 0;
                    ushort iRawData = 0;
                    // The single-channel path fills only iRets[0] and iRets[1], however many
                    // channels were passed.
                    bRet = cmd_touch_singlechannel_read(out iBaseLine,out iRawData, out iErrorCode, out strErro);
                    if (bRet)
                    {
                        iRets[0] = iRawData;
                        iRets[1] = iBaseLine;
                    }
                    else
                    {
                        // On failure the user sees the localized text for the comm layer's code
                        // followed by its message. The method shows a MessageBox, so it must run
                        // where a modal dialog is acceptable.
                        MessageBox.Show(GetoErrorCodeInfor(iErrorCode) + strErro);
                    }
                }
                else
                {
                    // The channel count is cast to a byte for the device, so counts above 255
                    // wrap.
                    bRet = cmd_touch_keydiagnosis_read((byte)iChannel.Length,out bts, out iErrorCode, out strErro);
                    if (bRet)
                    {
                        int j = 0,k=0 ;
                        // The reply must hold exactly 5 bytes per channel. If it does not, error
                        // 31 is shown, but bRet keeps the read's true and iRets stays all zero.
                        if (iChannel.Length * 5 == bts.Length)
                        {
                            for (int i = 0; i < bts.Length / 5; i++)
                            {
                                // Each 5-byte record holds the baseline in bytes 0–1 and the raw
                                // value in bytes 2–3, decoded in machine byte order (little-endian
                                // on Windows); byte 4 is not used. For example, the record 10 00
                                // 20 00 xx gives raw 32 and baseline 16.
                                iRets[k++] = BitConverter.ToUInt16(bts, i * 5 + 2);
                                iRets[k++] = BitConverter.ToUInt16(bts, i * 5);
                            }
                        }
                        else
                        {
                            MessageBox.Show(GetoErrorCodeInfor(31) + strErro);
                        }
                    }
                    else
                    {
                        MessageBox.Show(GetoErrorCodeInfor(iErrorCode) + strErro);
                    }
                }
            }
            catch (Exception ex) { }
            // If an exception is caught, bRet keeps the value it had before the throw.
            return bRet;
        }

        /// <summary>
        /// 读取USB数据 因为CE触摸动态上电调节中使用，其中会有弹框提示，会影响调试
        /// </summary>
        /// <param name="bSingle">true单通道</param>
        /// <param name="iChannel">通道</param>
        /// <param name="iRets">baseline rawdata ,保存baseline rawdata ..</param>
        /// <returns></returns>
        public static Boolean ReadUSBData(Boolean bSingle, int[] iChannel,out int[] iRets,out string errMsg)
        {
            // Same flow as the overload above, but the error text goes into errMsg instead of a
            // dialog. An exception leaves errMsg empty, so callers should test the return value
            // rather than errMsg.
            Boolean bRet = false;
            errMsg = "";
            iRets = new int[iChannel.Length * 2];
            try
            {
                Byte[] bts = null;
                int iErrorCode = -1;
                String strErro = "";
                // 使用多通道读取，因此将单通道也按照多通道处理了

                if (bSingle)
                {
                    ushort iBaseLine = 0;
                    ushort iRawData = 0;
                    bRet = cmd_touch_singlechannel_read(out iBaseLine, out iRawData, out iErrorCode, out strErro);
                    if (bRet)
                    {
                        iRets[0] = iRawData;
                        iRets[1] = iBaseLine;
                    }
                    else
                    {
                        errMsg = GetoErrorCodeInfor(iErrorCode) + strErro;
                    }
                }
                else
                {
                    bRet = cmd_touch_keydiagnosis_read((byte)iChannel.Length, out bts, out iErrorCode, out strErro);
                    if (bRet)
                    {
                        int j = 0, k = 0;
                        if (iChannel.Length * 5 == bts.Length)
                        {
                            for (int i = 0; i < bts.Length / 5; i++)
                            {
                                iRets[k++] = BitConverter.ToUInt16(bts, i * 5 + 2);
                                iRets[k++] = BitConverter.ToUInt16(bts, i * 5);
                            }
                        }
                        else
                        {
                            // A length mismatch sets errMsg to the text for code 31, while the
                            // return value stays true from the read.
                            errMsg = GetoErrorCodeInfor(31) + strErro;
                        }
                    }
                    else
                    {
                        errMsg = GetoErrorCodeInfor(iErrorCode) + strErro;
                    }
                }
            }
            catch (Exception ex) { }
            return bRet;
        }



        #region  触控键配置接口 通信封装

        /// <summary>
        /// 触控键用户参数设置
        /// </summary>
        /// <param name="iSetValue">设定的用户配置 （低字节在前,可以根据驱动定义长度、数据 长度与MCU型号有关）</param>
        /// <param name="oErrorCode">错误代码</param>
        /// <param name="oErrorMsg"></param>
        /// <returns>true设定成功 false设定失败</returns>
        public static Boolean cmd_touch_setting(UInt16[] iSetValue, out int oErrorCode, out String oErrorMsg)
        {
            Boolean bRet = false;
            // The second assignment overrides the first, so oErrorCode starts at -1 here, as in
            // the other wrappers.
            oErrorCode = -2;
            oErrorCode = -1;
            oErrorMsg = "";

            // Wrapper pattern shared by every cmd_ method below: the outputs are preset (-1, "",
            // null), the comm object fills them by ref, and an exception returns false. Some
            // wrappers, such as this one, copy the exception text into oErrorMsg; others leave it
            // empty.
            try
            {
                // 参数设置 cmd_touch_setting 命令参数写入
                bRet = comm.cmd_touch_setting(iSetValue,iTimeOutSeconds, ref oErrorCode, ref oErrorMsg);

            }
            catch (Exception ex)
            {
                oErrorMsg = ex.Message;
            }
            return bRet;
        }

        /// <summary>
        /// 关闭端口
        /// </summary>
        /// <returns></returns>
        public static Boolean cmd_CloseCommunication()
        {
            // Unlike the other wrappers this has no try/catch, so an exception from the comm layer
            // reaches the caller.
            return comm.CloseCommunication();
        }

        /// <summary>
        /// 参数上电调节
        /// </summary>
        /// <param name="iSetValue">命令和阀值</param>
        /// <param name="oErrorCode">错误代码</param>
        /// <param name="oErrorMsg">返回错误信息</param>
        /// <returns>true设定成功 false设定失败</returns>
        public static Boolean cmd_touch_AjustParameter(Byte[] iSetValue, out  int oErrorCode, out String oErrorMsg)
        {
            Boolean bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                // iSetValue is passed through unchanged; its layout of command and threshold bytes
                // is defined by the comm layer.
                bRet = comm.cmd_touch_Ajustparameter(iSetValue, iTimeOutSeconds, ref oErrorCode, ref oErrorMsg);
            }
            catch (Exception ex)
            {
                oErrorMsg = ex.Message;
            }
            return bRet;
        }

        /// <summary>
        /// 参数上电调节状态读取
        /// </summary>
        /// <param name="oErrorCode">错误代码</param>
        /// <param name="oErrorMsg">返回错误信息</param>
        /// <returns>true设定成功 false设定失败 AA-正在调节 BB-调节失败 CC-调节成功</returns>
        public static Boolean cmd_touch_AjustParameter_ReadStatus(out  int oErrorCode, out String oErrorMsg)
        {
            Boolean bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                // Only the bool and the by-ref error code and message come back through this
                // wrapper.
                bRet = comm.cmd_touch_AjustParameter_ReadStatus(iTimeOutSeconds, ref  oErrorCode, ref oErrorMsg);
            }
            catch (Exception ex)
            {
                oErrorMsg = ex.Message;
            }
            return bRet;
        }

        /// <summary>
        /// 参数上电调节结果读取
        /// </summary>
        /// <param name="TKchannelcount">触控通道数</param>
        /// <param name="bReciveBuf">返回向量地址</param>
        /// <param name="oErrorCode">错误代码</param>
        /// <param name="oErrorMsg">返回错误信息</param>
        /// <returns>true设定成功 false设定失败</returns>
        public static Boolean cmd_touch_AjustParameterResult(Byte TKchannelcount, out Byte[] bReciveBuf, out int oErrorCode, out String oErrorMsg)
        {
            Boolean bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            bReciveBuf = null;
            try
            {
                // bReciveBuf stays null when the call throws, and the exception text is dropped,
                // so callers must check the return value before using the buffer.
                bRet = comm.cmd_touch_AjustParameterResult(iTimeOutSeconds, TKchannelcount, ref bReciveBuf, ref oErrorCode, ref oErrorMsg);
            }
            catch (Exception ex)
            {

            }
            return bRet;
        }

        /// <summary>
        /// 单通道诊断开始设定
        /// </summary>
        /// <param name="iSetValue">设定数据 byte[]可以根据MCU的不同进行修改</param>
        /// <param name="TKChannelNum">触控键通道</param>
        /// <param name="oErrorCode">错误代码</param>
        /// <param name="oErrorMsg"></param>
        /// <returns>true设定成功 false设定失败</returns>
        public static Boolean cmd_touch_singlechannel_start(Byte[] iSetValue, Byte TKChannelNum, out int oErrorCode, out String oErrorMsg)
        {
            Boolean bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";

            try
            {
                // Passes the settings bytes and the channel number through with the shared
                // timeout.
                bRet = comm.cmd_touch_singlechannel_start(iSetValue, TKChannelNum, iTimeOutSeconds, ref oErrorCode, ref oErrorMsg);
            }
            catch (Exception ex)
            {
                oErrorMsg = ex.Message;
            }
            return bRet;
        }

        /// <summary>
        /// 读取单通道Base和Raw 信号数据
        /// </summary>
        /// <param name="BaseLine">Base数据</param>
        /// <param name="Rawdata">Raw数据</param>
        /// <param name="oErrorCode">错误代码</param>
        /// <param name="oErrorMsg"></param>
        /// <returns>true读取成功 false读取失败</returns>
        public static Boolean cmd_touch_singlechannel_read(out ushort BaseLine, out ushort Rawdata, out int oErrorCode, out String oErrorMsg)
        {
            Boolean bRet = false;
            BaseLine = 0;
            Rawdata = 0;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                // Called once per sample by SingleChannelTest and by the single-channel branch of
                // both ReadUSBData overloads.
                bRet = comm.cmd_touch_singlechannel_read(iTimeOutSeconds,ref BaseLine, ref Rawdata, ref oErrorCode, ref oErrorMsg);
            }
            catch (Exception ex)
            {
                oErrorMsg = ex.Message;
            }
            return bRet;
        }

        /// <summary>
        /// 单通道诊断停止
        /// </summary>
        /// <param name="iChar">单通道设定数据</param>
        /// <param name="oErrorCode">错误代码</param>
        /// <param name="oErrorMsg">返回错误信息</param>
        /// <returns>true设定成功 false设定失败</returns>
        public static Boolean cmd_touch_singlechannel_stop(out Byte iChar, out int oErrorCode, out String oErrorMsg)
        {
            Boolean bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            iChar = 0;
            try
            {
                // iChar receives a byte from the comm layer; it stays 0 if the call throws.
                bRet = comm.cmd_touch_singlechannel_stop(iTimeOutSeconds, ref iChar, ref oErrorCode, ref oErrorMsg);
            }
            catch (Exception ex)
            {
                oErrorMsg = ex.Message;
            }
            return bRet;
        }

        /// <summary>
        /// 多通道诊断设置
        /// </summary>
        /// <param name="iSetValue">设置参数 不同的mcu 不同的byte[] 长度根据SETP  SEED的参数设定， 1-N 通道的设定数据</param>
        /// <param name="TKChannelNum">触控键通道</param>
        /// <param name="oErrorCode">错误代码</param>
        /// <param name="oErrorMsg"></param>
        /// <returns></returns>
        public static Boolean cmd_touch_keydiagnosis_setting(byte[] iSetValue,Byte TKChannelNum, out int oErrorCode, out String oErrorMsg)
        {
            Boolean bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";

            try
            {
                // The settings array length depends on the MCU, per the parameter notes; this
                // wrapper does not check it.
                bRet = comm.cmd_touch_keydiagnosis_setting(iSetValue, TKChannelNum, iTimeOutSeconds, ref oErrorCode, ref oErrorMsg);
            }
            catch (Exception ex)
            {
                oErrorMsg = ex.Message;
            }
            return bRet;
        }

        /// <summary>
        /// 多通道诊断开始
        /// </summary>
        /// <param name="TKchannelcount">触控通道数</param>
        /// <param name="oErrorCode">错误代码</param>
        /// <param name="oErrorMsg">返回错误信息</param>
        /// <returns>true设定成功 false设定失败</returns>
        public static Boolean cmd_touch_keydiagnosis_start(Byte TKchannelcount, out int oErrorCode, out String oErrorMsg)
        {
            Boolean bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                // An exception here leaves oErrorMsg empty, so a false return may carry no
                // message.
                bRet = comm.cmd_touch_keydiagnosis_start(TKchannelcount, iTimeOutSeconds, ref oErrorCode, ref oErrorMsg);
            }
            catch (Exception ex)
            {

            }
            return bRet;
        }

        /// <summary>
        /// 多通道诊断读取通道数据
        /// </summary>
        /// <param name="bReciveBuf"></param>
        /// <param name="oErrorCode"></param>
        /// <param name="oErrorMsg"></param>
        /// <returns></returns>
        public static Boolean cmd_touch_keydiagnosis_read(Byte bChCount,out Byte[] bReciveBuf, out int oErrorCode, out String oErrorMsg)
        {
            Boolean bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            bReciveBuf = null;
            try
            {
                // bChCount tells the comm layer how many channels to read; callers expect 5 bytes
                // per channel back. After an exception bReciveBuf is null and oErrorMsg empty.
                bRet = comm.cmd_touch_keydiagnosis_read(iTimeOutSeconds,bChCount, ref bReciveBuf, ref oErrorCode, ref oErrorMsg);
            }
            catch (Exception ex)
            {
            }
            return bRet;
        }

        /// <summary>
        /// 多通道诊断停止
        /// </summary>
        /// <param name="oErrorCode"></param>
        /// <param name="oErrorMsg"></param>
        /// <returns></returns>
        public static Boolean cmd_touch_keydiagnosis_stop( out int oErrorCode, out String oErrorMsg)
        {
            Boolean bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                // Same pattern as the other diagnosis wrappers; an exception returns false with no
                // message.
                bRet = comm.cmd_touch_keydiagnosis_stop( iTimeOutSeconds, ref oErrorCode, ref oErrorMsg);
            }
            catch (Exception ex)
            {
            }
            return bRet;
        }
        #endregion

        /// <summary>
        /// 对头文件指定的转换表中数据进行转换处理
        /// </summary>
        /// <param name="bts"></param>
        /// <param name="btsRet"></param>
        /// <param name="strError"></param>
        /// <returns></returns>
        public static Boolean Len6ToLen6(byte[] bts, out byte[] btsRet, out String strError)
        {
            // Packs up to six input bytes into one bit field whose offsets come from the "Place"
            // column of consecutive dtAnalyze rows, then returns the low six bytes. WriteHeadFile
            // calls it once per channel.
            Boolean bRet = false;
            btsRet = new byte[6];
            strError = "";
            try
            {
                // A null dtAnalyze throws here and the catch reports the exception text. An empty
                // table returns false with the localized pub_pjparexist text.
                if (dtAnalyze.Rows.Count > 0)
                {
                    long ltmp = 0;
                    long lbyte = 0;
                    // 存储的是每次左移动的量
                    int[] bitMove = new int[] { 8, 8, 8, 8, 8, 8 };
                    for (int i = 0; i < dtAnalyze.Rows.Count; i++)
                    {
                        if (i != dtAnalyze.Rows.Count - 1)
                        {
                            // Offsets are differences of adjacent Place values, so Places 0, 8,
                            // 12, 20 give bitMove {8, 4, 8, 8, 8, 8}. A table of more than 7 rows
                            // writes past bitMove and throws, which the catch turns into false.
                            bitMove[i] = Convert.ToInt32(dtAnalyze.Rows[i + 1]["Place"]) - Convert.ToInt32(dtAnalyze.Rows[i]["Place"]);
                        }
                    }
                    int iMoveTmp = 0;
                    for (int i = 0; i < bts.Length; i++)
                    {
                        lbyte = 0;
                        lbyte |= bts[i];
                        if (i == 0)
                        {
                            ltmp |= lbyte;
                        }
                        else
                        {
                            // Byte i lands at the sum of the earlier shifts and is ORed in, so
                            // fields narrower than 8 bits overlap. With bitMove {8, 4, ...}, byte
                            // 1 starts at bit 8 and byte 2 at bit 12, so the high nibble of byte 1
                            // shares bits with the low nibble of byte 2.
                            ltmp |= lbyte << iMoveTmp;
                        }
                        // An input longer than six bytes reaches bitMove[6] and throws.
                        iMoveTmp += bitMove[i];

                    }
                    // GetBytes gives eight bytes in machine order; only the lowest six are copied,
                    // so any bits shifted above bit 47 are lost. With all shifts at 8, the output
                    // equals the input.
                    byte[] btstmp = BitConverter.GetBytes(ltmp);
                    Array.Copy(btstmp, 0, btsRet, 0, btsRet.Length);

                    bRet = true;
                }
                else
                {
                    strError = PublicClass.GetLanguageInfor("pub_pjparexist");
                    bRet = false;
                }
            }
            catch (Exception e)
            {
                strError = e.Message;
                bRet = false;
            }
            return bRet;
        }


        /// <summary>
        /// 统一错误代码解析
        /// </summary>
        /// <param name="oErrorCode"></param>
        /// <returns></returns>
        public static String GetoErrorCodeInfor(int oErrorCode)
        {
            String strTmp = "";
            try
            {
                // Only codes 1, 2, 21, 31, 32, 99 and 100 map to text. Any other code, including
                // the -1 preset of the wrappers, yields "", leaving only the comm message in the
                // callers' combined text.
                switch (oErrorCode)
                {
                    case 1:
                        strTmp = PublicClass.GetLanguageInfor("pub_oerrorcode1");
                        break;
                    case 2:
                        strTmp = PublicClass.GetLanguageInfor("pub_oerrorcode2");
                        break;
                    case 21:
                        strTmp = PublicClass.GetLanguageInfor("pub_oerrorcode21");
                        break;
                    // Besides any use by the comm layer, code 31 is used in this class to report a
                    // reply whose length is not 5 bytes per channel.
                    case 31:
                        strTmp = PublicClass.GetLanguageInfor("pub_oerrorcode31");
                        break;

                    case 32:
                        strTmp = PublicClass.GetLanguageInfor("pub_oerrorcode32");
                        break;
                    case 99:
                        strTmp = PublicClass.GetLanguageInfor("pub_oerrorcode99");
                        break;
                    case 100:
                        strTmp = PublicClass.GetLanguageInfor("pub_oerrorcode100");
                        break;

                }
            }
            catch
            {

            }
            return strTmp;
        }


        /// <summary>
        /// 单通道测试
        /// </summary>
        /// <param name="lab">提示标签</param>
        /// <param name="BaseLine">返回数据</param>
        /// <param name="RawData">返回数据</param>
        /// <param name="oErrorCode">返回错误信息代码</param>
        /// <param name="oErrorMsg">返回错误信息</param>
        /// <returns>true successful,false error</returns>
        public static Boolean SingleChannelTest(Label lab, out ushort[] BaseLine, out ushort[] RawData, out int oErrorCode, out String oErrorMsg)
        {
            Boolean bRet = false;
            // base 按照按下的请情况 保存数据
            BaseLine = new ushort[iReadCount * 3];
            // Both arrays hold three times iReadCount, but only two phases are read. With
            // iReadCount 400, samples 0–399 are the released key, 400–799 the pressed key, and
            // 800–1199 stay zero.
            RawData = new ushort[iReadCount * 3];
            oErrorCode = -1;
            oErrorMsg = "";

            String strTmp = "";
            try
            {
                int index = 0;
                ushort iBaseLine = 0;
                ushort iRawData = 0;
                strTmp = PublicClass.GetLanguageInfor("sig_step1");
                // The black label marks the released phase, and red marks the pressed phase below.
                lab.ForeColor = Color.Black;//按键没按下的情况下
                ShowInformation(lab, strTmp);
                // Thread.Sleep blocks the calling thread for iDelayTime ms so the user can get
                // ready; label updates go through ShowInformation, which marshals to the UI
                // thread, so this method can run on a worker thread.
                Thread.Sleep(iDelayTime);
                ShowInformation(lab, strTmp + PublicClass.GetLanguageInfor("sig_reading"));

                // 读取数据1 没有按下的情况
                for (index = 0; index < iReadCount; index++)
                {
                    if (!singleChannelThreadStopFlag)
                    {
                        bRet = cmd_touch_singlechannel_read(out  iBaseLine, out  iRawData,out oErrorCode, out oErrorMsg);
                        if (bRet)
                        {
                            BaseLine[index] = iBaseLine;
                            RawData[index] = iRawData;
                        }
                        else
                        {
                            // A failed read returns at once with the comm layer's code and
                            // message; samples already stored stay in the arrays.
                            return false;
                        }
                    }
                    else
                    {
                        oErrorCode = 0;
                        return false;
                    }
                }
                // 按下的情况 
                lab.ForeColor = Color.Red;
                
                strTmp = PublicClass.GetLanguageInfor("sig_step2");
                ShowInformation(lab, strTmp);
                Thread.Sleep(iDelayTime);
                ShowInformation(lab, strTmp + PublicClass.GetLanguageInfor("sig_reading"));

                // The pressed phase continues from index iReadCount, directly after the released
                // samples.
                for (index = iReadCount; index < iReadCount*2; index++)
                {
                    if (!singleChannelThreadStopFlag)
                    {
                        bRet = cmd_touch_singlechannel_read(out   iBaseLine, out  iRawData,out  oErrorCode, out oErrorMsg);
                        if (bRet)
                        {
                            BaseLine[index] = iBaseLine;
                            RawData[index] = iRawData;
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
            {

            }
            // An exception, such as a null label, is swallowed, and bRet holds whatever it last
            // had.
            return bRet;
        }

        /// <summary>
        /// 多通道测试
        /// </summary>
        /// <param name="lab">提示标签</param>
        /// <param name="BaseLine">返回数据</param>
        /// <param name="RawData">返回数据</param>
        /// <param name="oErrorCode">返回错误信息代码</param>
        /// <param name="oErrorMsg">返回错误信息</param>
        /// <returns>true successful,false error</returns>
        public static Boolean MultChannelTest(Label lab,int iChCount, out ushort[] BaseLine, out ushort[] RawData, out int oErrorCode, out String oErrorMsg)
        {
            // Reads iReadCount records with the key released, then iReadCount with it pressed.
            // Each record is split into one baseline and one raw value per channel and appended.
            Boolean bRet = false;
            bool isok = false;
            // base 按照按下的请情况 保存数据
            BaseLine = new ushort[iReadCount * 2 * iChCount];
            // Index layout: record s, channel c sits at s*iChCount + c, with pressed records after
            // released ones. With 4 channels and iReadCount 400, the arrays hold 3200 values,
            // 0–1599 released and 1600–3199 pressed, and channel 2 of record 10 is at 42.
            RawData = new ushort[iReadCount * 2 * iChCount];
            for (int i = 0; i < 4; i++)
            {
                keystatusArr[i] = 0;
            }
            oErrorCode = -1;
            oErrorMsg = "";

            String strTmp = "";
            try
            {
                int iFor = 0;
                ushort[] ir1;
                ushort[] ir2;
                Byte[] bytTmps = null;

                strTmp = PublicClass.GetLanguageInfor("sig_step1");
                lab.ForeColor = Color.Black;//按键没按下的情况下
                ShowInformation(lab, strTmp);
                Thread.Sleep(iDelayTime);
                ShowInformation(lab, strTmp + PublicClass.GetLanguageInfor("sig_reading"));

                Byte[] reciveBuf = null;

                int indexd=0;
                String strEx;
                // 读取数据1 没有按下的情况
                for (iFor = 0; iFor < iReadCount; iFor++)
                {
                    // A stop request returns false without a label message and without resetting
                    // oErrorCode, unlike SingleChannelTest.
                    if (!multiChannelThreadStopFlag)
                    {
                        strEx = "";
                        // The read's return value is not tested directly. A failed read shows up
                        // either in the length check below or, when the buffer is null, as an
                        // exception at reciveBuf.Length that goes to the catch.
                        bRet = cmd_touch_keydiagnosis_read((byte)iChCount,out reciveBuf, out oErrorCode, out oErrorMsg);
                        // A reply of the wrong length puts the text for code 31 on the label and
                        // ends the test.
                        if (iChCount * 5 == reciveBuf.Length)
                        {
                            bRet = OptMultChannelReceiveData(out ir1, out ir2, out strEx, reciveBuf);
                            if (bRet)
                            {
                                // 将数据保存到全局变量中，保然4个通道的数据是统一保存，而不是交叉保存，方便处理
                                Array.Copy(ir1, 0, BaseLine, indexd, ir1.Length);
                                Array.Copy(ir2, 0, RawData, indexd, ir2.Length);
                                // indexd advances by the channel count for each record, since
                                // OptMultChannelReceiveData returns bts.Length/5 values.
                                indexd += ir1.Length;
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
                // 按下的情况 
                lab.ForeColor = Color.Red;
                strTmp = PublicClass.GetLanguageInfor("sig_step2");
                ShowInformation(lab, strTmp);
                Thread.Sleep(iDelayTime);
                ShowInformation(lab, strTmp + PublicClass.GetLanguageInfor("sig_reading"));
                // iFor restarts, but indexd does not, so pressed records go directly after the
                // released ones.
                for (iFor = 0; iFor < iReadCount ; iFor++)
                {
                    if (!multiChannelThreadStopFlag)
                    {
                        strEx = "";
                        bRet = cmd_touch_keydiagnosis_read((byte)iChCount,out reciveBuf, out oErrorCode, out oErrorMsg);
                        if (iChCount * 5 == reciveBuf.Length)
                        {
                            bRet = OptMultChannelReceiveData(out ir1, out ir2, out strEx, reciveBuf);
                            if (bRet)
                            {
                                // 将数据保存到全局变量中，保然4个通道的数据是统一保存，而不是交叉保存，方便处理
                                Array.Copy(ir1, 0, BaseLine, indexd, ir1.Length);
                                Array.Copy(ir2, 0, RawData, indexd, ir2.Length);
                                indexd += ir1.Length;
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
                        return false;
                }
                bRet = true;
            }
            catch (Exception ex)
            {
                // The exception text goes only to the console; the method then returns whatever
                // bRet held when the exception was thrown.
                Console.WriteLine(ex.Message);
            }
            return bRet;
        }

        /// <summary>
        /// 用于检测按键状态
        /// </summary>
        /// <param name="type">1:SIXTQ61X:AQ611X;2:SIXTQ20X:AQ202X</param>
        /// <param name="oErrorCode">错误代码</param>
        /// <param name="oErrorMsg"></param>
        /// <returns></returns>
        public static Boolean cmd_touch_keystatus_stop(int type, out int oErrorCode, out String oErrorMsg)
        {
            Boolean bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                // All keystatus and slider wrappers pass a fixed 0.1 as the timeout argument
                // instead of iTimeOutSeconds, along with the chip type selector from the caller.
                bRet = comm.cmd_touch_keystatus_stop(type, 0.1, ref oErrorCode, ref oErrorMsg);
            }
            catch
            {

            }
            return bRet;
        }

        /// <summary>
        /// 用于检测按键状态
        /// </summary>
        /// <param name="type">1:SIXTQ61X:AQ611X;2:SIXTQ20X:AQ202X</param>
        /// <param name="oErrorCode">错误代码</param>
        /// <param name="oErrorMsg"></param>
        /// <returns></returns>
        public static Boolean cmd_touch_keystatus_start(int type, out int oErrorCode, out String oErrorMsg)
        {
            Boolean bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                // An exception leaves oErrorCode at -1 and oErrorMsg empty.
                bRet = comm.cmd_touch_keystatus_start(type, 0.1, ref oErrorCode, ref oErrorMsg);
            }
            catch
            {

            }
            return bRet;
        }

        /// <summary>
        /// 用于检测按键状态
        /// </summary>
        /// <param name="type">1:SIXTQ61X:AQ611X;2:SIXTQ20X:AQ202X</param>
        /// <param name="iSetValue">设定</param>
        /// <param name="TKChannelNum">触控键通道</param>
        /// <param name="bReciveBuf">返回结果地址2byte,8x8</param>
        /// <param name="oErrorCode">错误代码</param>
        /// <param name="oErrorMsg"></param>
        /// <returns></returns>
        public static Boolean cmd_touch_keystatus_set(int type, Byte[] iSetValue, Byte TKChannelNum, out  Byte[] bReciveBuf, out int oErrorCode, out String oErrorMsg)
        {
            Boolean bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            bReciveBuf = null;
            try
            {
                // Forwards the settings and the channel number; bReciveBuf is filled only by the
                // comm layer and stays null when it throws.
                bRet = comm.cmd_touch_keystatus_Set(type, 0.1, iSetValue, TKChannelNum, ref bReciveBuf, ref oErrorCode, ref oErrorMsg);
            }
            catch
            {

            }

            return bRet;
        }

        /// <summary>
        /// 用于检测按滑条
        /// </summary>
        /// <param name="type">1:SIXTQ61X:AQ611X;2:SIXTQ20X:AQ202X</param>
        /// <param name="iSetValue">设定</param>
        /// <param name="TKChannelNum">触控键通道</param>
        /// <param name="bReciveBuf">返回结果地址2byte,8x8</param>
        /// <param name="oErrorCode">错误代码</param>
        /// <param name="oErrorMsg"></param>
        /// <returns></returns>
        public static Boolean cmd_slider_scale_Set(int type, Byte[] iSetValue, Byte TKChannelNum,Byte scale, out  Byte[] bReciveBuf, out int oErrorCode, out String oErrorMsg)
        {
            Boolean bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            bReciveBuf = null;
            try
            {
                // Same as cmd_touch_keystatus_set, with an extra scale byte forwarded to the comm
                // layer.
                bRet = comm.cmd_slider_scale_Set(type, 0.1, iSetValue, TKChannelNum,scale,ref bReciveBuf, ref oErrorCode, ref oErrorMsg);
            }
            catch
            {

            }

            return bRet;
        }

        /// <summary>
        /// Reads slider state for the given chip type into bReciveBuf, with the same short timeout;
        /// on an exception the buffer is null and the error outputs keep their presets.
        /// </summary>
        public static Boolean cmd_slider_keystatus_read(int type, out  Byte[] bReciveBuf, out int oErrorCode, out String oErrorMsg)
        {
            Boolean bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            bReciveBuf = null;
            try
            {
                bRet = comm.cmd_slider_keystatus_read(type, 0.1, ref bReciveBuf, ref oErrorCode, ref oErrorMsg);
            }
            catch
            {
            }
            return bRet;
        }
        /// <summary>
        /// 检测多通道当前按下的按键，高版本的SIXTQ61X有用
        /// </summary>
        /// <param name="bReciveBuf">响应报文</param>
        /// <param name="oErrorCode">错误代码</param>
        /// <param name="oErrorMsg"></param>
        /// <returns></returns>
        public static Boolean cmd_touch_keystatus_read(out  Byte[] bReciveBuf, out int oErrorCode, out String oErrorMsg)
        {
            Boolean bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";
            bReciveBuf = null;
            try
            {
                // The only keystatus wrapper without a chip type argument.
                bRet = comm.cmd_touch_keystatus_read(0.1, ref bReciveBuf, ref oErrorCode, ref oErrorMsg);
            }
            catch
            {

            }
            return bRet;
        }

        #region 私有函数

        /// <summary>
        /// 多通道接收数据解析
        /// </summary>
        /// <param name="BaseLine">基线缓存区</param>
        /// <param name="RawData">原始数据缓存区</param>
        /// <param name="strEx">错误信息</param>
        /// <param name="bts">上次的原始数据</param>
        private static Boolean OptMultChannelReceiveData(out ushort[] BaseLine, out ushort[] RawData, out String strEx, Byte[] bts)
        {
            Boolean bRet = false;
            // Trailing bytes beyond a multiple of 5 are ignored. A null bts throws here, outside
            // the try, so the exception reaches the caller's handler.
            int k = bts.Length / 5;
            BaseLine = new ushort[k];
            RawData = new ushort[k];

            strEx = "";
            try
            {
                for (int i = 0; i < k; i++)
                {
                    // Same record layout as ReadUSBData: baseline in bytes 0–1, raw value in bytes
                    // 2–3, byte 4 unused.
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

        /// <summary>
        /// 显示操作详情
        /// </summary>
        private static void ShowInformation(Label lab, String str)
        {
            // From a worker thread the update runs on the label's UI thread, in order.
            if (lab.InvokeRequired)
            {
                // Invoke waits until the UI thread has run the update, so a UI thread that is
                // itself blocked waiting on this worker would never let it finish.
                lab.Invoke(new Action(() => lab.Text = str));
                return;
            }
            lab.Text = str;
        }


        /// <summary>
        /// 替换为新的头文件内容
        /// </summary>
        /// <param name="strPathFile"></param>
        /// <param name="iChannels"></param>
        /// <param name="ParameterOption"></param>
        /// <param name="uSettingPar"></param>
        /// <param name="lstChPars">通道的源数据</param>
        /// <returns></returns>
        public static Boolean WriteHeadFile(String strPathFile, int[] iChannels, int ParameterOption, ushort[] uSettingPar, List<Object[]> lstChPars)
        {
            // Builds the full header text in memory and writes it only at the end. lstChPars holds
            // one array per parameter, indexed by channel; entries 0–5 supply the packed bytes, 4
            // and 10 the speed row, and 8 and 10 the speed/step average.
            Boolean bRet = false;
            try
            {
                // 提取speedstep,然后从中选点较大的值作为speedstep的值
                double iAv = 0;
                int iSpeedStep = 0;
                int iNoneCount = 0;
                try
                {
                    // Averages step/speed over the channels where both values are nonzero;
                    // channels with a zero are counted in iNoneCount and left out.
                    for (int i = 0; i < lstChPars[0].Length; i++)
                    {
                        int iSpeed = Convert.ToInt32(lstChPars[8][i]);
                        int iStep = Convert.ToInt32(lstChPars[10][i]);
                        if (iSpeed == 0 || iStep == 0)
                        {
                            iNoneCount++;
                            continue;
                        }
                        else
                            iAv += ((double)iStep) / iSpeed;
                    }
                    // The cast binds before the division, so the summed ratio is truncated and
                    // then integer-divided. For example, ratios 30 and 45 give 75/2 = 37. If every
                    // channel is skipped, the division by zero throws, the catch below runs, and
                    // iSpeedStep stays 0, bypassing the minimum.
                    iSpeedStep = (int)iAv / (lstChPars[0].Length - iNoneCount);
                    // Any result from 1 to 20 becomes 20; a 0 caused by an exception never reaches
                    // this line.
                    if (iSpeedStep <= 20)
                    {
                        // 如果处理后值<=20,则为了能灵敏识别按键，给iSpeedStep为20
                        iSpeedStep = 20;
                    }
                }
                catch (Exception ex)
                {

                }

                List<String> lstAll = new List<string>();

                // The lines from here to the #define pair are fixed banner and include-guard text
                // of the generated C header.
                lstAll.Add("//*************************************************************************************************");
                lstAll.Add("//  Copyright (c) \t示例微电子有限公司");
                lstAll.Add("//\t文件名称\t:  S_TouchKeyCFG.h");
                lstAll.Add("//\t作者\t\t: ");
                lstAll.Add("//\t模块功能\t:  触控键配置文件");
                lstAll.Add("// \t版本\t\t:  V0.2");
                lstAll.Add("// \t更改记录\t:");
                lstAll.Add("//************************************************************************************************");
                lstAll.Add("#ifndef __S_TOUCHKEYCFG_H__");
                lstAll.Add("#define __S_TOUCHKEYCFG_H__");
                // The key total is the number of selected channels.
                lstAll.Add("#define\t\t    SOCAPI_SET_TOUCHKEY_TOTAL\t\t\t\t\t  " + iChannels.Length.ToString());
                string strCfgs = "";
                // Only exactly 16 settings produce the comma list, for example "a,…,p", which with
                // iSpeedStep appended fills TKCFG[17]. Any other length leaves strCfgs empty, and
                // the array starts with a bare comma.
                if (uSettingPar.Length == 16)
                {
                    for (int i = 0; i < 16; i++)
                    {
                        strCfgs += uSettingPar[i] + ",";
                    }
                    strCfgs = strCfgs.Substring(0, strCfgs.Length - 1);
                }

                int iChs = 0;
                for (int i = 0; i < iChannels.Length; i++)
                {
                    int iTmp = 0x01;
                    // One bit per channel number, so channels {0, 3, 5} give 0x29, written as
                    // "0x00000029". C# masks int shift counts to 5 bits, so channel 32 would set
                    // bit 0 again.
                    iChs = iChs | (iTmp << iChannels[i]);
                }
                lstAll.Add("#define\t\t\tSOCAPI_SET_TOUCHKEY_CHANNEL\t\t\t\t\t  0x" + iChs.ToString("X8"));
                lstAll.Add("unsigned int  code TKCFG[17] = {" + strCfgs + "," + iSpeedStep.ToString() + "}; ");
                // The declared row count comes from iChannels.Length, while the rows written
                // follow lstChPars[0].Length, so the two must be equal for the table to match its
                // size.
                lstAll.Add("unsigned char code TKChannelCfg[" + iChannels.Length + "][8]={");

                // 处理行为8个字节的数据 处理六字节的数据为8字节数据，并进行处理，组装成8字节数据
                // 9C0A00 A109000209000A69 000041 000B63 00000000 06 0F A0 3C 05 03 03 0B 03 0C 011E 00   
                string strTmp = "";
                byte[] btsTmp = new byte[6];
                // Each row is 6 packed bytes plus 2 speed bytes, ending in a trailing comma.
                for (int i = 0; i < lstChPars[0].Length; i++)
                {
                    strTmp = "";
                    // Convert.ToByte throws for values above 255, which ends in the outer catch
                    // with false and no file written.
                    btsTmp[0] = Convert.ToByte(lstChPars[0][i]); //9C 0A 00 
                    btsTmp[1] = Convert.ToByte(lstChPars[1][i]);
                    btsTmp[2] = Convert.ToByte(lstChPars[2][i]);
                    btsTmp[3] = Convert.ToByte(lstChPars[3][i]);
                    // Bytes 4 and 5 take parameters 5 and 4 in that swapped order before packing.
                    btsTmp[4] = Convert.ToByte(lstChPars[5][i]); // 用字体块的 CH，因为原来用的那个不合适
                    btsTmp[5] = Convert.ToByte(lstChPars[4][i]);
                    byte[] bytTmp = null;
                    String strTmpEx = "";

                    // Each table row is 8 bytes: 6 packed bytes plus 2 speed bytes. If packing
                    // fails, nothing is written and false is returned.
                    if (Len6ToLen6(btsTmp, out bytTmp, out strTmpEx))
                    {
                        for (int j = 0; j < bytTmp.Length; j++)
                        {
                            // Convert.ToString with base 16 gives lowercase hex, padded to two
                            // digits, so 10 becomes "0x0a,".
                            strTmp += "0x" + Convert.ToString(bytTmp[j], 16).PadLeft(2, '0') + ",";
                        }
                    }
                    else
                    {
                        return false;
                    }

                    #region  设置medospeed,及低8位和高8位
                    double iAvSpeedMed = Convert.ToDouble(lstChPars[4][i])*10/100;//   30*10/100=3
                    double iStepInc = Convert.ToDouble(lstChPars[10][i]);       //  STEP增量       30
                    // The cast drops any fraction, so a parameter of 25 with step 30 gives 2.5 ×
                    // 30 = 75.
                    UInt16 iMedSpeed = (UInt16)(iAvSpeedMed*iStepInc);          // iAvSpeedMed*iStepInc=90=0x5A
                    byte[] bt2b = BitConverter.GetBytes(iMedSpeed);
                    // The high byte is written first, the reverse of GetBytes order, so 90 becomes
                    // "0x00,0x5a,".
                    strTmp += "0x" + Convert.ToString(bt2b[1], 16).PadLeft(2, '0') + ",";
                    strTmp += "0x" + Convert.ToString(bt2b[0], 16).PadLeft(2, '0') + ",";

                    #endregion
                    lstAll.Add(strTmp);
                }
                lstAll.Add("};");
                lstAll.Add("#endif");
                OptTxtFileClass ot = new OptTxtFileClass(strPathFile);
                // The method's result is whatever the file writer reports; any earlier exception
                // leaves it false.
                bRet = ot.WriteParToFile(lstAll);

            }
            catch (Exception e)
            {

            }
            return bRet;
        }

        /// <summary>
        /// 从FTP上下载文件
        /// </summary>
        public static Boolean DownLoadFTPFile()
        {
            Boolean bRet = false;
            try
            {
                // Saves TKtoolsupdate.txt into the application folder, where CheckUpdataInfor
                // reads it. The result is true whenever Download does not throw.
                FTPHelper ftpHelper = new FTPHelper(strFTPIP, strRemortPath, strFTPUserID, strFTPPwd);
                ftpHelper.Download(Application.StartupPath, "TKtoolsupdate.txt");
                bRet = true;
            }
            catch (Exception ee)
            {
            }
            return bRet;
        }

        /// <summary>
        /// 获取更新信息
        /// </summary>
        /// <param name="softurl">返回软件下载url</param>
        /// <param name="mcuurl">返回mcu下载url</param>
        /// <returns>true有更新</returns>
        public static Boolean CheckUpdataInfor(out String softurl,out String mcuurl)
        {
            Boolean bRet = false;
            softurl = "";
            mcuurl = "";
            try
            {
                // CheckDate stamps today's date when it passes, so only the first call on a given
                // day compares versions; later calls that day return false with empty URLs.
                if (CheckDate())
                {
                    bool IsDownExe = false;
                    OptTxtFileClass otfLocal = new OptTxtFileClass(Application.StartupPath.ToString() + "\\TKlocal.txt");
                    List<string> lstLocal = otfLocal.ReadParFromFile();

                    OptTxtFileClass otfRemote = new OptTxtFileClass(Application.StartupPath.ToString() + "\\TKtoolsupdate.txt");
                    List<string> lstRemote = otfRemote.ReadParFromFile();
                    // The URLs read from the local file are overwritten by the remote call on the
                    // next line, so only the remote URLs can be returned.
                    GetVersion(lstLocal, out softver1, out softurl, out mcuver1, out mcuurl);
                    GetVersion(lstRemote, out softver2, out softurl, out mcuver2, out mcuurl);

                    try
                    {
                        // Versions are compared as floating-point numbers, so "1.2" counts as
                        // newer than "1.10". A missing or unparsable version throws, which skips
                        // the remaining comparisons and leaves the URLs as read.
                        if (Convert.ToSingle(softver2) > Convert.ToSingle(softver1))
                        {
                            bRet = true;
                        }
                        else
                        {
                            softurl = "";
                        }

                        // The MCU check is independent: either newer version makes the result
                        // true, and each URL is cleared when its own version is not newer.
                        if (Convert.ToSingle(mcuver2) > Convert.ToSingle(mcuver1))
                        {
                            bRet = true;
                        }
                        else
                        {
                            mcuurl = "";
                        }
                    }
                    catch (Exception ex)
                    { }
                }
            }
            catch (Exception ex)
            { }
            return bRet;
        }

        /// <summary>
        /// Returns true only when the first local line containing "time" holds a value other than
        /// today's yyyyMMdd; that line is then rewritten to today. A file with no such line always
        /// gives false.
        /// </summary>
        private static Boolean CheckDate()
        {
            //是否能更新，1天一次
            Boolean bRet = false;
            try
            {
                OptTxtFileClass otfLocal = new OptTxtFileClass(Application.StartupPath.ToString() + "\\TKlocal.txt");
                List<string> lstLocal = otfLocal.ReadParFromFile();
                for (int i = 0; i < lstLocal.Count; i++)
                {
                    if (lstLocal[i].IndexOf("time") >= 0)
                    {
                        // The value is taken after the first '='; a line without '=' yields
                        // IndexOf -1 + 1 = 0, so the whole line is compared with the date and
                        // never matches.
                        String strT = lstLocal[i].Substring((lstLocal[i].IndexOf('=') + 1));
                        if (strT != DateTime.Now.ToString("yyyyMMdd"))
                        {
                            lstLocal[i] = "time=" + DateTime.Now.ToString("yyyyMMdd");
                            bRet = true;
                        }
                        break;
                    }
                }
                if (bRet)
                {
                    // The file is rewritten only when the date changed, so a repeat call on the
                    // same day leaves it untouched.
                    otfLocal.WriteParToFile(lstLocal);
                }
            }
            catch (Exception ex)
            { }
            return bRet;
        }
        /// <summary>
        /// Fills four outputs by substring search over the lines; for each key the last matching
        /// line wins, and a key that never appears stays "".
        /// </summary>
        private static void GetVersion(List<string> strLst, out String softver, out String softurl, out String mcuver,out String  mcuurl)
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
                        // Takes the text after the first '=', so "sofversion=1.3" gives "1.3". The
                        // else-if order means a line containing more than one key counts only for
                        // the first one tested.
                        softver = strLst[i].Substring((strLst[i].IndexOf('=') + 1));
                    }
                    else if (strLst[i].IndexOf("sofurl") >= 0)
                    {
                        softurl = strLst[i].Substring((strLst[i].IndexOf('=') + 1));
                    }
                    else if (strLst[i].IndexOf("mcuversion") >= 0)
                    {
                        mcuver = strLst[i].Substring((strLst[i].IndexOf('=') + 1));
                    }
                    else if (strLst[i].IndexOf("mcuurl") >= 0)
                    {
                        mcuurl = strLst[i].Substring((strLst[i].IndexOf('=') + 1));
                    }
                }
            }
            catch (Exception ex)
            { }
        }
        #endregion
        /// <summary>
        /// 根据指定的key,更新application里的值
        /// </summary>
        /// <param name="name"></param>
        /// <param name="Xvalue"></param>
        public static void UpdateConfig(string name, string Xvalue) 
        { 
            //创建文档对象 
            XmlDocument doc = new XmlDocument(); 
            // Stops the document from resolving external resources the config file may reference;
            // Load then reads the application's own .config file next to the executable.
            doc.XmlResolver = null;
             //加载要更新的信息 
            doc.Load(Application.ExecutablePath+".config"); 
              //根据key取得的节点
            XmlNode node = null;
            // Scans every add element anywhere in the file; the first whose key attribute equals
            // name exactly (case-sensitive) is used.
            foreach (XmlNode nodeTmp in doc.SelectNodes("//add"))
            {
                // With no matching key, node stays null and the SetAttribute call below throws
                // NullReferenceException to the caller, so the file is not saved.
                if (nodeTmp.Attributes != null && nodeTmp.Attributes["key"] != null && nodeTmp.Attributes["key"].Value == name)
                {
                    node = nodeTmp;
                    // Only the first match is updated; any later add element with the same key
                    // keeps its old value.
                    break;
                }
            }
            //转换节点类型
            XmlElement element=(XmlElement)node;
            //更新节点值
            element.SetAttribute("value",Xvalue);
            //更新文档 
            doc.Save(Application.ExecutablePath+".config"); 
        }
        #endregion
    }

}
