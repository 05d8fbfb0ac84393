/*
 * Handles the main touch-key tool window's commands, header export and menus. Values picked in the
 * combo boxes are packed by GetSetParInfor into the shared uParSetting array. The per-channel
 * results in lstResult are packed into six-byte packets, which SetKeyDiagnosisPars sends to the
 * device and GetKeyDiagnosisPars hands to the waveform window. The adjustment helpers each wrap
 * one device command, pack their arguments as little-endian bytes and keep returned records in
 * AjustParameter or AjustParameter2. Header export merges combined-channel results into a .h file
 * plus a MySetting.tkp file, and the update menu merges a chosen chip library into the local
 * database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using SYSQLite;
using WaveForm;

namespace SELMEDOR
{
    public partial class JaldaNo : Form
    {
        /// <summary>
        /// 窗体多语言初始化
        /// </summary>
        private void MultLanguageInit()
        {
            // Most captions are looked up by the control's own Name, so renaming a control in the
            // designer also changes its language key.
            this.Text = PublicClass.GetLanguageInfor("ToolName") + PublicClass.GetLanguageInfor("productname");
            par_Lab_ParSet.Text = PublicClass.GetLanguageInfor(par_Lab_ParSet.Name);
            par_chk_allSelect.Text = PublicClass.GetLanguageInfor(par_chk_allSelect.Name);
            par_chk_reSelect.Text = PublicClass.GetLanguageInfor(par_chk_reSelect.Name);
            // The lock and start/stop buttons use their Name plus "1" as key, a separate entry
            // from the plain name, so both keys must exist in the language table.
            par_btn_LockChannel.Text = PublicClass.GetLanguageInfor(par_btn_LockChannel.Name + "1");
            par_btn_Input.Text = PublicClass.GetLanguageInfor(par_btn_Input.Name);
            par_btn_Output.Text = PublicClass.GetLanguageInfor(par_btn_Output.Name);
            td_Lab_tdTest.Text = PublicClass.GetLanguageInfor(td_Lab_tdTest.Name);
            aj_lab_CurrTd.Text = PublicClass.GetLanguageInfor(aj_lab_CurrTd.Name);
            aj_Lab_TestResult.Text = PublicClass.GetLanguageInfor(aj_Lab_TestResult.Name);
            aj_Lab_AdjScheme.Text = PublicClass.GetLanguageInfor(aj_Lab_AdjScheme.Name);
            aj_btn_OutputConfig.Text = PublicClass.GetLanguageInfor(aj_btn_OutputConfig.Name);
            aj_btn_StartStop.Text = PublicClass.GetLanguageInfor(aj_btn_StartStop.Name + "1");
            aj_btn_WaveForm.Text = PublicClass.GetLanguageInfor(aj_btn_WaveForm.Name);
            aj_Lab_ajTest.Text = PublicClass.GetLanguageInfor(aj_Lab_ajTest.Name);

            // Menu items use fixed keys rather than their control names, so these keys do not
            // follow designer renames.
            MenuItemM_Update.Text = PublicClass.GetLanguageInfor("main_m_update");
            MenuItem_UpdateMCU.Text = PublicClass.GetLanguageInfor("main_updatemcu");
            MenuItemM_About.Text = PublicClass.GetLanguageInfor("main_m_about");
            MenuItem_Help.Text = PublicClass.GetLanguageInfor("main_help");
            MenuItem_About.Text = PublicClass.GetLanguageInfor("main_aboutsoft");
            MenuItemM_Language.Text = PublicClass.GetLanguageInfor("main_l_language");
            MenuItem_ChinaSimple.Text = PublicClass.GetLanguageInfor("main_l_chiansimple");
            MenuItem_ChinaFT.Text = PublicClass.GetLanguageInfor("main_l_chinaft");
            MenuItem_English.Text = PublicClass.GetLanguageInfor("main_l_english");
            par_lab_IC.Text = PublicClass.GetLanguageInfor("par_lab_IC");

            btn_key_slider_test.Text = PublicClass.GetLanguageInfor("btn_key_slider_test");
            
            btn_pinTochannel.Text = PublicClass.GetLanguageInfor("menu_TK_pin");

            // The message window is created once and kept; later calls find it set and reuse it.
            if (Messageform == null)
                Messageform = new MessageForm(this);
        }

        private void aj_btn_WaveForm_Click(object sender, EventArgs e)
        {
            // uParSetting holds the values from the last SetCmdTouchPars call. The wiring check
            // runs only when index 12 is 0 and multi-channel control is 1, and a failed check
            // returns before any packet is built.
            if (uParSetting[12] == 0)/*ICUsed for aj \调试参数设置 调试倍数*/
            {
                if (PublicClass.iMultChannelCtrl == 1 && CheckChannelStatus() == false)
                {
                    MessageBox.Show(PublicClass.GetLanguageInfor("aj_msg_sigtestfail"));
                    return;
                }
            }
            // Packets are built from lstResult without any device traffic. ajParLst and the error
            // fields belong to the form, so this call overwrites what other handlers left there.
            bool bFlag = GetKeyDiagnosisPars(out ajParLst, out oErrorCode, out oErrorMsg);
            if (bFlag)
            {
                // ShowDialog is modal, so this handler waits until the waveform window closes;
                // uParSetting[13] is passed as it was last stored.
                WaveDataForm waveform = new WaveDataForm(-1, false, iChannels, ajParLst, uParSetting[13],"");
                waveform.ShowDialog();
            }
            else
            {
                // Shows the message left by GetKeyDiagnosisPars, which may be empty or come from
                // the language table.
                MessageBox.Show(oErrorMsg);
            }
        }

        /// <summary>
        /// 获取设置参数列表
        /// </summary>
        /// <returns></returns>
        private UInt16[] GetSetParInfor()
        {
            // Returns one UInt16 per bit of iParameterOption, with bit i filling slot i. Each set
            // bit takes the value of the next visible combo box, and j only moves forward, so the
            // n-th set bit pairs with the n-th visible box. For option 0b101 with box 1 hidden,
            // slot 0 comes from box 0, slot 1 is 0xFFFF, and slot 2 skips box 1 and reads box 2.
            UInt16[] uRet = new UInt16[16];
            // A conversion error ends the fill silently. Slots not yet reached keep 0, and the
            // caller still receives all sixteen values.
            try
            {
                int j = 0;
                for (int i = 0; i < 16; i++)
                {
                    if (((iParameterOption >> i) & 0x01) == 1)
                    {
                        // If there are fewer visible boxes than set bits, j reaches 16 and the
                        // remaining set slots stay 0.
                        while (j < 16)
                        {
                            if (parCmbs[j].Visible)
                            {
                                string value = "";
                                // A Tag holding a string array maps shown items to stored values.
                                // The Tag entry at the index of the item whose text equals the box
                                // text is used; when item 2 is shown, Tag[2] is converted.
                                if (parCmbs[j].Tag != null)
                                {
                                    for (int k = 0; k < parCmbs[j].Items.Count; k++)
                                    {
                                        if (string.Equals(parCmbs[j].Items[k].ToString(), parCmbs[j].Text))
                                        {
                                            string[] strvalue = (string[])parCmbs[j].Tag;
                                            if (strvalue != null)
                                                value = strvalue[k];
                                            break;
                                        }
                                    }
                                }
                                else
                                    value = parCmbs[j].Text;
                                // If a Tag exists but no item text matches, value stays empty and
                                // Convert.ToUInt16 throws, which ends the fill through the catch.
                                uRet[i] = Convert.ToUInt16(value);
                                // Advancing j here keeps the next set bit from reading this same
                                // box again.
                                j++;
                                break;
                            }
                            j++;
                        }
                    }
                    else
                    {
                        // A cleared bit does not use up a combo box; j stays where it is for the
                        // next set bit.
                        uRet[i] = 0xFFFF;//removed items
                    }
                    
                }
            }
            catch (Exception)
            {
            }
            return uRet;
        }

        /// <summary>
        /// 按键诊断(设置参数)
        /// </summary>
        /// <returns></returns>
        private bool SetKeyDiagnosisPars(out int oErrorCode, out string oErrorMsg)
        {
            // Starts key diagnosis with the channel count, then sends one converted packet per
            // channel in iChannels order. The first failed conversion or send, or a raised stop
            // flag, ends the loop with false. With no channels only the start command is sent, and
            // its result is returned.
            oErrorCode = -1;
            oErrorMsg = "";
            // A failed start command skips every per-channel send, and its error code and message
            // go straight back to the caller.
            bool bFlag = PublicClass.cmd_touch_keydiagnosis_start(Convert.ToByte(iChannels.Length), out oErrorCode, out oErrorMsg);
            if (bFlag)
            {
                for (int i = 0; i < iChannels.Length; i++)
                {
                    byte iChannel = Convert.ToByte(iChannels[i]);
                    byte[] Setpar = new byte[6];
                    byte[] SetparLen6 =null;
                    // Row j of lstResult supplies byte j from this channel's column i. A cell that
                    // fails to convert leaves that byte 0 and is only logged to the console.
                    for (int j = 0; j < 6; j++)
                    {
                        try
                        {
                            Setpar[j] = Convert.ToByte(lstResult[j][i].ToString());
                        }
                        catch
                        {
                            Console.WriteLine("获取6个参数异常！......");
                        }
                    }
                    //按键诊断测试只需6个参数
                    Setpar[4] = Convert.ToByte(lstResult[lstResult.Count - 1][i].ToString());
                    // With expanded parameters, byte 5 holds two four-bit fields: the low nibble
                    // from row 5 and the high nibble from row 6. Row 5 = 3 and row 6 = 2 give 0x03
                    // | 0x20 = 0x23, and bits above the fourth in either value are dropped.
                    // Without support, byte 5 keeps the row 5 value read above.
                    if (drIC != null)
                    {
                        bool bSupport = Convert.ToBoolean(drIC["SupportExpandParam"].ToString());
                        if (bSupport)
                        {
                            //增加第六个字节 高低字节不同值
                            byte justAdj = Convert.ToByte(lstResult[5][i].ToString());
                            byte eEmcMode = Convert.ToByte(lstResult[6][i].ToString());
                            Setpar[5] = (byte)(justAdj & 0x0F);
                            Setpar[5] |= (byte)((eEmcMode << 4) & 0xF0);
                        }
                    }
                    SetparLen6 = null;
                    // The stop flag is read before each channel, so raising it elsewhere stops the
                    // sends before the next channel and reports failure.
                    if (PublicClass.multiChannelThreadStopFlag == false)
                    {
                        // Len6ToLen6 produces the packet that is actually sent, and its failure
                        // message ends up in oErrorMsg.
                        bFlag = PublicClass.Len6ToLen6(Setpar, out SetparLen6, out oErrorMsg);
                        if (bFlag == true)
                        {
                            bFlag = PublicClass.cmd_touch_keydiagnosis_setting(SetparLen6, iChannel, out oErrorCode, out oErrorMsg);
                        }
                        if (bFlag == false)
                        {
                            break;
                        }
                    }
                    else
                    {
                        bFlag = false;
                        break;
                    }
                }
            }
            return bFlag;
        }

        /// <summary>
        /// 获取诊断参数
        /// </summary>
        /// <returns></returns>
        private bool GetKeyDiagnosisPars(out List<byte[]> lstPar, out int oErrorCode, out string oErrorMsg)
        {
            // Builds the same per-channel packets as SetKeyDiagnosisPars but only returns them,
            // one list entry per channel in iChannels order, with no device traffic. Null cells
            // are skipped and leave their byte 0, and conversion errors during packing are
            // swallowed.
            oErrorCode = -1;
            oErrorMsg = "";
            lstPar = new List<byte[]>();
            bool bFlag = false;
            try
            {
                for (int i = 0; i < iChannels.Length; i++)
                {
                    byte iChannel = Convert.ToByte(iChannels[i]);
                    byte[] Setpar = new byte[6];
                    byte[] SetparLen6 = null;
                    for (int j = 0; j < 6; j++)
                    {
                        try
                        {
                            // The null check keeps a missing cell from reaching ToString; the byte
                            // then stays 0.
                            if (lstResult[j][i] != null)
                                Setpar[j] = Convert.ToByte(lstResult[j][i].ToString());
                        }
                        catch
                        {
                        }
                    }
                    try
                    {
                        // The last row of lstResult overrides byte 4, the same as in the sending
                        // path.
                        if (lstResult[lstResult.Count - 1][i] != null)
                            Setpar[4] = Convert.ToByte(lstResult[lstResult.Count - 1][i].ToString());
                        if (drIC != null)
                        {
                            bool bSupport = Convert.ToBoolean(drIC["SupportExpandParam"].ToString());
                            if (bSupport)
                            {
                                // Both nibble sources must be present. If either is null, byte 5
                                // keeps the plain row 5 value from the loop above.
                                if (lstResult[5][i] != null && lstResult[6][i] != null)
                                {
                                    //增加第六个字节 高低字节不同值
                                    byte justAdj = Convert.ToByte(lstResult[5][i].ToString());
                                    byte eEmcMode = Convert.ToByte(lstResult[6][i].ToString());
                                    Setpar[5] = (byte)(justAdj & 0x0F);
                                    Setpar[5] |= (byte)((eEmcMode << 4) & 0xF0);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                    SetparLen6 = null;
                    // A failed conversion ends the loop, so lstPar then holds packets only for the
                    // channels before it.
                    bFlag = PublicClass.Len6ToLen6(Setpar, out SetparLen6, out oErrorMsg);
                    if (bFlag)
                    {
                        lstPar.Add(SetparLen6);
                    }
                    if (!bFlag)
                    {
                        break;
                    }
                }
                bFlag = true;
            }
            catch (Exception)
            {
                // Reached when something outside the inner try blocks throws, such as the channel
                // conversion. The message comes from the language table.
                oErrorMsg = PublicClass.GetLanguageInfor("main_parError");
            }
            return bFlag;
        }

        /// <summary>
        /// 检查通道状态
        /// </summary>
        /// <returns></returns>
        private bool CheckChannelStatus()
        {
            // Returns true only while every checked channel reads as correctly connected, that is
            // BDefault false and BRight true. When supportFS is 1, a channel is checked only if
            // its Mark matches a pin map entry of type 1, and channels with no such entry are
            // ignored. An empty csLst gives true.
            bool bOk = true;
            try
            {
                for (int i = 0; i < csLst.Count; i++)
                {
                    if (supportFS == 1)
                    {
                        for (int j = 0; j < pinToChannelLst.Count; j++)
                        {
                            if (pinToChannelLst[j].TK.Equals(csLst[i].Mark))
                            {
                                if (pinToChannelLst[j].type == 1)
                                {
                                    if (!csLst[i].BDefault && csLst[i].BRight)
                                    {
                                        //正接
                                    }
                                    else
                                    {
                                        //反接
                                        bOk = false;
                                        // This break leaves only the pin map loop; the outer loop
                                        // goes on, but bOk is never set back to true.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without the pin map, every entry in csLst must pass.
                        if (!csLst[i].BDefault && csLst[i].BRight)
                        {
                            //正接
                        }
                        else
                        {
                            //反接
                            bOk = false;
                        }
                    }
                }
            }
            catch
            {

            }
            return bOk;
        }

        /// <summary>
        /// 设置命令字：设置参数
        /// </summary>
        /// <returns></returns>
        private bool SetCmdTouchPars(out int oErrorCode, out string oErrorMsg)
        {
            bool bFlag = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                // uParSetting is stored on the form before the send, so the waveform handler and
                // header export use these values even if the send fails.
                uParSetting = GetSetParInfor();
                // The sixteen values, including the 0xFFFF markers for cleared bits, go out in one
                // setting command.
                bFlag = PublicClass.cmd_touch_setting(uParSetting, out oErrorCode, out oErrorMsg);
            }
            catch
            {
            }
            return bFlag;
        }

        /// <summary>
        /// 设置命令字：自适应调整参数
        /// </summary>
        /// <returns></returns>
        private bool SetCmdTouchAjustPar(out int oErrorCode, out string oErrorMsg)
        {
            bool bFlag = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                // iTKChannelPar is sent as four bytes, least significant first, so 0x00010203
                // becomes 03 02 01 00.
                byte[] par = new byte[4] { (byte)(iTKChannelPar & 0xFF), (byte)((iTKChannelPar >> 8) & 0xFF), (byte)((iTKChannelPar >> 16) & 0xFF), (byte)((iTKChannelPar >> 24) & 0xFF) };
                bFlag = PublicClass.cmd_touch_AjustParameter(par, out oErrorCode, out oErrorMsg);
            }
            catch
            {
            }
            return bFlag;
        }

        /// <summary>
        /// 设置命令字：自适应调整参数
        /// </summary>
        /// <returns></returns>
        private bool SetCmdTouchCombinePar(out int oErrorCode, out string oErrorMsg,byte[] data,int len)
        {
            bool bFlag = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                // Only the first len bytes of data are copied. A len larger than data makes the
                // copy throw, and the catch turns that into false with error code -1.
                byte[] par = new byte[len];
                for(int i =0 ;i<len;i++)
                {
                    par[i] = data[i];
                }
                // Uses the same adjustment command as the channel-mask overloads; only the payload
                // differs.
                bFlag = PublicClass.cmd_touch_AjustParameter(par, out oErrorCode, out oErrorMsg);
            }
            catch
            {
            }
            return bFlag;
        }

        /// <summary>
        /// 设置命令字：自适应调整参数
        /// </summary>
        /// <returns></returns>
        private bool SetCmdTouchAjustPar(out int oErrorCode, out string oErrorMsg,ulong channel)
        {
            bool bFlag = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                // The 64-bit channel mask is sent as eight bytes, least significant first, so a
                // mask with bits 0 and 33 set becomes 01 00 00 00 02 00 00 00.
                byte[] par = new byte[8] { (byte)(channel & 0xFF), (byte)((channel >> 8) & 0xFF), (byte)((channel >> 16) & 0xFF), (byte)((channel >> 24) & 0xFF), 
                        (byte)((channel >> 32) & 0xFF), (byte)((channel >> 40) & 0xFF), (byte)((channel >> 48) & 0xFF), (byte)((channel >> 56) & 0xFF) };
                bFlag = PublicClass.cmd_touch_AjustParameter(par, out oErrorCode, out oErrorMsg);
            }
            catch
            {
            }
            return bFlag;
        }

        /// <summary>
        /// 设置命令字：读取自适应调整状态
        /// </summary>
        /// <returns></returns>
        private bool SetCmdTouchAjustReadStatus(out int oErrorCode, out string oErrorMsg)
        {
            bool bFlag = false;
            oErrorCode = -1;
            oErrorMsg = "";
            try
            {
                bFlag = PublicClass.cmd_touch_AjustParameter_ReadStatus(out oErrorCode, out oErrorMsg);
                // Only error code 2 is shown to the user here; other codes reach the caller
                // through the out values.
                if(oErrorCode == 2)
                {
                    MessageBox.Show(oErrorMsg);
                }
            }
            catch
            {
            }
            return bFlag;
        }

        /// <summary>
        /// 设置命令字：读取自适应调整结果
        /// </summary>
        /// <returns></returns>
        private bool SetCmdTouchAjustParameterResult(out int oErrorCode, out string oErrorMsg)
        {
            bool bFlag = false;
            oErrorCode = -1;
            oErrorMsg = "";
            byte[] par = new byte[iChannels.Length * 5];//序号，soft-key，applythick，pcfthec，touchnoisethec
            try
            {
                // The reply is read as back-to-back five-byte records, one per channel. Record i
                // starts at i * 5, so channel 2 reads bytes 10 to 14.
                bFlag = PublicClass.cmd_touch_AjustParameterResult((byte)iChannels.Length, out par, out oErrorCode, out oErrorMsg);
                // AjustParameter is rebuilt on every call, even when the command reports failure.
                // Each row has seven bytes; only the first five are set here, and bytes 5 and 6
                // start at 0.
                AjustParameter = new byte[iChannels.Length][];
                for (int i = 0; i < iChannels.Length; i++)
                {
                    AjustParameter[i] = new byte[7];
                }
                for (int i = 0; i < iChannels.Length; i++)
                {
                    AjustParameter[i][0] = par[i * 5];
                    AjustParameter[i][1] = par[i * 5 + 1];
                    AjustParameter[i][2] = par[i * 5 + 2];
                    AjustParameter[i][3] = par[i * 5 + 3];
                    AjustParameter[i][4] = par[i * 5 + 4];
                }
            }
            catch
            {
            }
            return bFlag;
        }

        /// <summary>
        /// 设置命令字：读取自适应调整结果
        /// </summary>
        /// <returns></returns>
        private bool SetCmdTouchAjustParameterResultEx(int num,out int oErrorCode, out string oErrorMsg)
        {
            bool bFlag = false;
            oErrorCode = -1;
            oErrorMsg = "";
            byte[] par = new byte[num * 5];//序号，soft-key，applythick，pcfthec，touchnoisethec
            try
            {
                // Uses the same five-byte records, but for an explicit count num. They are stored
                // in AjustParameter2, which has exactly five bytes per row.
                bFlag = PublicClass.cmd_touch_AjustParameterResult((byte)num, out par, out oErrorCode, out oErrorMsg);
                AjustParameter2 = new byte[num][];
                for (int i = 0; i < num; i++)
                {
                    AjustParameter2[i] = new byte[5];
                }
                for (int i = 0; i < num; i++)
                {
                    AjustParameter2[i][0] = par[i * 5];
                    AjustParameter2[i][1] = par[i * 5 + 1];
                    AjustParameter2[i][2] = par[i * 5 + 2];
                    AjustParameter2[i][3] = par[i * 5 + 3];
                    AjustParameter2[i][4] = par[i * 5 + 4];
                }
            }
            catch
            {
            }
            return bFlag;
        }

        /// <summary>
        /// 自适应调整：生成头文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aj_btn_OutputConfig_Click(object sender, EventArgs e)
        {
            bool bflag = false;
            // A failed test result only asks for confirmation. Cancel, or closing the box, stops
            // the export, and OK continues.
            if (!CheckTestResult())
            {
                if (DialogResult.OK != MessageBox.Show(PublicClass.GetLanguageInfor("aj_msg_sigtestfail"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
                    return;
            }

            // lstCombineResult gets one merged row per combine group, added in group order. It is
            // emptied first so rows from an earlier export are not written again.
            if (lstCombineResult.Count > 0)
                lstCombineResult.Clear();
            // The filter and default file name only matter for the save dialog used when no header
            // path is known.
            saveParFile.Filter = ".h File(*.h)|*.h";
            saveParFile.FileName = "S_TouchKeyCFG.h";

            // A known header path is written directly, with no dialog. HPath, when it is set and
            // differs from it, gets a second copy afterwards.
            if (!string.IsNullOrEmpty(headerfilepath))
            {
                if (listCombineChans.Count > 0)
                {
                    for (int i = 0; i < listCombineChans.Count; i++)
                    {
                        ushort smallvalue = 0;
                        // Each group becomes one row of MAXTKPARAM cells. For every column other
                        // than 11, later channels overwrite earlier ones, so the last channel with
                        // results supplies the value. Channels with an empty result list add
                        // nothing.
                        object[] result = new object[MAXTKPARAM];
                        CombineGroup cg = listCombineChans[i];
                        foreach (CombineChannels cc in cg.lstCombineChanns)
                        {
                            if (cc.lstCombineResult.Count > 0)
                            {
                                for (int k = 0; k < cc.lstCombineResult.Count; k++)
                                {
                                    // The accumulated-value column is index 11 (seven parameter
                                    // codes, then the six results) with or without expanded
                                    // parameters, as WriteHeadFileWithCombine reads it. It is reduced
                                    // to the smallest value among the channels. A value of 0
                                    // counts as unset and is replaced by the next value, so 30,
                                    // 20, 25 gives 20. An empty value is copied as it is, as in
                                    // the dialog path, so the header gets 0 for it.
                                    if (k == 11)
                                    {
                                        if (cc.lstCombineResult[k] != null && "" != cc.lstCombineResult[k].ToString())
                                        {
                                            // UInt16.Parse throws on text that is not a number
                                            // from 0 to 65535, and nothing in this handler catches
                                            // it.
                                            ushort accvalue = UInt16.Parse(cc.lstCombineResult[k].ToString());
                                            if (smallvalue == 0)
                                                smallvalue = accvalue;
                                            if (smallvalue > accvalue)
                                                smallvalue = accvalue;
                                            // result[11] is rewritten after each channel, so after
                                            // the loop it holds the minimum over the group.
                                            result[k] = smallvalue;
                                        }
                                        else
                                            result[k] = cc.lstCombineResult[k];
                                    }
                                    else
                                    {
                                        result[k] = cc.lstCombineResult[k];
                                    }
                                }
                            }
                        }
                        lstCombineResult.Add(result);
                    }
                    // When combine groups exist the combined writer is used; otherwise
                    // WriteHeadFile gets only the per-channel data.
                    bflag = PublicClass.WriteHeadFileWithCombine(headerfilepath, iChannels, iParameterOption, uParSetting, lstResult, listCombineChans, lstCombineResult, bARMSerieIC,bSupportTKExpandParam);
                }
                else
                    bflag = PublicClass.WriteHeadFile(headerfilepath, iChannels, iParameterOption, uParSetting, lstResult, bARMSerieIC, bSupportTKExpandParam);
                if (bflag)
                {
                    // The settings file is always called MySetting.tkp and sits in the header's
                    // folder, so a later export to the same folder replaces it.
                    string fileName = "MySetting.tkp";
                    string saveFileName = Path.GetDirectoryName(headerfilepath) + "\\" + fileName;
                    OptTxtFileClass tk = new OptTxtFileClass(headerfilepath);
                    // The same output lines from GetOutputParInfor are written on each export
                    // path.
                    List<string> data = GetOutputParInfor();
                    tk.WriteParToFile(data, saveFileName);
                    tk = null;
                    MessageBox.Show(PublicClass.GetLanguageInfor("aj_msg_outputsucc"));
                }
                else
                {
                    MessageBox.Show(PublicClass.GetLanguageInfor("aj_msg_outputfail"));
                }
                //导入头文件
                if (!string.IsNullOrEmpty(HPath) && !HPath.Equals(headerfilepath))
                {
                    // The copy to HPath uses the same writers and the same settings file name in
                    // HPath's folder. Success here shows no message; only failure is reported.
                    if (listCombineChans.Count > 0)
                    {
                        for (int i = 0; i < listCombineChans.Count; i++)
                        {
                            ushort smallvalue = 0;
                            object[] result = new object[MAXTKPARAM];
                            CombineGroup cg = listCombineChans[i];
                            foreach (CombineChannels cc in cg.lstCombineChanns)
                            {
                                if (cc.lstCombineResult.Count > 0)
                                {
                                    for (int k = 0; k < cc.lstCombineResult.Count; k++)
                                    {
                                        if (k == 11)
                                        {
                                            if (cc.lstCombineResult[k] != null && "" != cc.lstCombineResult[k].ToString())
                                            {
                                                ushort accvalue = UInt16.Parse(cc.lstCombineResult[k].ToString());
                                                if (smallvalue == 0)
                                                    smallvalue = accvalue;
                                                if (smallvalue > accvalue)
                                                    smallvalue = accvalue;
                                                result[k] = smallvalue;
                                            }
                                        }
                                        else
                                        {
                                            result[k] = cc.lstCombineResult[k];
                                        }
                                    }
                                }
                            }
                            lstCombineResult.Add(result);
                        }
                        bflag = PublicClass.WriteHeadFileWithCombine(HPath, iChannels, iParameterOption, uParSetting, lstResult, listCombineChans, lstCombineResult, bARMSerieIC, bSupportTKExpandParam);
                    }
                    else bflag = PublicClass.WriteHeadFile(HPath, iChannels, iParameterOption, uParSetting, lstResult, bARMSerieIC, bSupportTKExpandParam);
                    if (bflag)
                    {
                        string fileName = "MySetting.tkp";
                        string saveFileName = Path.GetDirectoryName(HPath) + "\\" + fileName;
                        OptTxtFileClass tk = new OptTxtFileClass(saveFileName);
                        List<string> data = GetOutputParInfor();
                        tk.WriteParToFile(data, saveFileName);
                        tk = null;
                    }
                    else
                    {
                        MessageBox.Show(PublicClass.GetLanguageInfor("aj_msg_outputfail"));
                    }
                }
            }
            else
            {
                // Cancelling the dialog ends the export with nothing written.
                if (saveParFile.ShowDialog() == DialogResult.OK)
                {
                    if (listCombineChans.Count > 0)
                    {
                        for (int i = 0; i < listCombineChans.Count; i++)
                        {
                            ushort smallvalue = 0;
                            object[] result = new object[MAXTKPARAM];
                            CombineGroup cg = listCombineChans[i];
                            foreach (CombineChannels cc in cg.lstCombineChanns)
                            {
                                    if (cc.lstCombineResult.Count > 0)
                                    {
                                        for (int k = 0; k < cc.lstCombineResult.Count; k++)
                                        {
                                            if (k == 11)
                                            {
                                                if (cc.lstCombineResult[k] != null && "" != cc.lstCombineResult[k].ToString())
                                                {
                                                    ushort tem = UInt16.Parse(cc.lstCombineResult[k].ToString());
                                                    if (smallvalue == 0)
                                                        smallvalue = tem;
                                                    if (smallvalue > tem)
                                                        smallvalue = tem;
                                                    result[k] = smallvalue;
                                                }
                                                else
                                                    result[k] = cc.lstCombineResult[k];
                                            }
                                            else
                                            {
                                                result[k] = cc.lstCombineResult[k];
                                            }
                                        }
                                    }
                            }
                            lstCombineResult.Add(result);
                        }
                        // The path picked in the dialog replaces headerfilepath as the target for
                        // this export only; no field is updated here.
                        bflag = PublicClass.WriteHeadFileWithCombine(saveParFile.FileName, iChannels, iParameterOption, uParSetting, lstResult, listCombineChans, lstCombineResult, bARMSerieIC, bSupportTKExpandParam);
                    }
                    else
                        bflag = PublicClass.WriteHeadFile(saveParFile.FileName, iChannels, iParameterOption, uParSetting, lstResult, bARMSerieIC, bSupportTKExpandParam);
                    if (bflag)
                    {
                        string fileName = "MySetting.tkp";
                        // The settings file goes into the folder of the file picked in the dialog.
                        string saveFileName = Path.GetDirectoryName(saveParFile.FileName) + "\\" + fileName;
                        OptTxtFileClass tk = new OptTxtFileClass(saveParFile.FileName);
                        List<string> data = GetOutputParInfor();
                        tk.WriteParToFile(data, saveFileName);
                        tk = null;
                        MessageBox.Show(PublicClass.GetLanguageInfor("aj_msg_outputsucc"));
                    }
                    else
                    {
                        MessageBox.Show(PublicClass.GetLanguageInfor("aj_msg_outputfail"));
                    }
                }
            }
        }

        /// <summary>
        /// 关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JaldaNo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes closes the device communication and lets the form close; No sets Cancel, so the
            // form stays open.
            if (MessageBox.Show(PublicClass.GetLanguageInfor("main_exit_infor"), PublicClass.GetLanguageInfor("main_exit_title"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                PublicClass.cmd_CloseCommunication();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 关于界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_About_Click(object sender, EventArgs e)
        {
            // strMCUVerInfor is updated by a successful library update, so the About window shows
            // the merged version.
            AboutForm aboutform = new AboutForm(strMCUVerInfor);
            aboutform.ShowDialog();
        }

        /// <summary>
        /// 帮助
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Help_Click(object sender, EventArgs e)
        {
            // The help file is chosen by the tool name from the language table. A tool name
            // matching neither value opens nothing, and an exception from Process.Start is not
            // caught here.
            if ("RD" == PublicClass.GetLanguageInfor("ToolName"))
                System.Diagnostics.Process.Start(Application.StartupPath + "\\RD HighSensitive  Touch Key Tool User Manual.chm");
            else if ("FENTALOR" == PublicClass.GetLanguageInfor("ToolName"))
                System.Diagnostics.Process.Start(Application.StartupPath + "\\FENTALOR HighSensitive  Touch Key Tool User Manual.chm");
        }

        /// <summary>
        /// 手动升级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_UpdateMCU_Click(object sender, EventArgs e)
        {
            try
            {
                // The accepted extension depends on the tool name, the same way as the help file.
                if ("RD" == PublicClass.GetLanguageInfor("ToolName"))
                    openParFile.Filter = "rdtklib File(*.rdtklib)|*.rdtklib";
                else
                    openParFile.Filter = "tklib File(*.tklib)|*.tklib";
                openParFile.FileName = "";
                if (openParFile.ShowDialog() == DialogResult.OK)
                {
                    #region 更新
                    string strsrcCmd = openParFile.FileName;
                    string errorstr = "";
                    // Both paths become SQLite connection strings. The destination is the
                    // TKLIB.syw library in the application folder.
                    if (IncreaseUpdateMcuLib("data source=" + strsrcCmd, "data source=" + Application.StartupPath + "\\TKLIB.syw", out errorstr))
                    {
                        // Reloads the chip information so the form works from the merged library.
                        OperateDBInfor();//重新获取芯片信息
                        string version = "";
                        if (dsDBInfor.Tables["Version"] != null)
                        {
                            // The version is read from column 1 of the last row of the Version
                            // table. Without that table, version stays empty.
                            version = dsDBInfor.Tables["Version"].Rows[dsDBInfor.Tables["Version"].Rows.Count - 1][1].ToString();
                            strMCUVerInfor = version;   //关于界面显示更新后的芯片库版本
                        }
                        #region 更新配置文件
                        OptTxtFileClass optxtfileclass = new OptTxtFileClass(Application.StartupPath + "\\TKlocal.txt");
                        List<string> data = optxtfileclass.ReadParFromFile();
                        // Every line containing mcuversion is replaced, so an empty version is
                        // written when no Version table was found.
                        for (int i = 0; i < data.Count; i++)
                        {
                            if (data[i].IndexOf("mcuversion") >= 0)
                            {
                                data[i] = "mcuversion=" + version;
                            }
                        }
                        // The edited lines are written back to the file they were read from.
                        optxtfileclass.WriteParToFile(data);
                        #endregion
                        MessageBox.Show(PublicClass.GetLanguageInfor("main_mcuupdateinfor"));
                    }
                    else
                    {
                        // errstr holds either the fixed format message or the full exception text
                        // from the merge.
                        MessageBox.Show(errorstr, "Warrning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    #endregion
                }

            }
            catch (Exception r)
            {
                MessageBox.Show(r.Message);
            }
        }

        /// <summary>
        /// 更新库 增量更新
        /// </summary>
        /// <param name="srccmd"></param>
        /// <param name="dstcmd"></param>
        /// <param name="errstr"></param>
        /// <returns></returns>
        private bool IncreaseUpdateMcuLib(string srccmd, string dstcmd, out string errstr)
        {
            // Merges the IC, Language and Version tables from the source library into the
            // destination. Matching rows get their differing columns updated, and rows with no
            // match are added. Returns false with a message when either connection string is
            // empty, when a table's column count differs between the two libraries, or when an
            // exception escapes. Other source tables are ignored.
            bool bflag = false;
            errstr = "";
            if (string.IsNullOrEmpty(srccmd) || string.IsNullOrEmpty(dstcmd))
            {
                errstr = "srccmd or dstcmd is empty!";
                return bflag;
            }
            //格式检查
            try
            {
                // The loop runs for i = 1, 2 and 3. Each pass builds an accessor from i, IC writes
                // go to a table named IC plus i, such as IC2, and Language and Version keep their
                // plain names.
                for (int i = 1; i < 4; i++)
                {
                    #region
                    AccessSQLite sqlitesrc = new AccessSQLite(i.ToString());
                    DataSet dssrc = sqlitesrc.GetDatas(srccmd);//更新源
                    DataSet dsdst = sqlitesrc.GetDatas(dstcmd);//目的地
                    for (int j = 0; j < dssrc.Tables.Count; j++)
                    {
                        string tablename = dssrc.Tables[j].TableName;
                        string value = "";
                        // The key column is ICName for IC, Name for Language and Version for
                        // Version; the key's value also addresses Language and Version updates.
                        if (tablename.Equals("IC") || tablename.Equals("Language") || tablename.Equals("Version"))
                        {
                            #region
                            string nametype = "";
                            if (tablename.Equals("IC"))
                                nametype = "ICName";
                            else if (tablename.Equals("Language"))
                                nametype = "Name";
                            else if (tablename.Equals("Version"))
                                nametype = "Version";
                            bool hasRow = false;
                            // A table missing from the destination is skipped without error.
                            if (dsdst.Tables[tablename] != null)
                            {
                                // A column count mismatch stops the whole merge. Changes already
                                // written in this pass or in earlier passes stay written.
                                if (dsdst.Tables[tablename].Columns.Count != dssrc.Tables[tablename].Columns.Count)
                                {
                                    errstr = "MCUlib's format dismatch with the tool's mculib, please contact the provider!";
                                    return bflag;
                                }
                                for (int r = 0; r < dssrc.Tables[tablename].Rows.Count; r++)
                                {
                                    hasRow = false;
                                    value = dssrc.Tables[tablename].Rows[r][nametype].ToString();
                                    int n = 0;
                                    // Keys are compared as text and the search stops at the first
                                    // match, so n is the first destination row with the same key.
                                    for (; n < dsdst.Tables[tablename].Rows.Count; n++)
                                    {
                                        if (value.Equals(dsdst.Tables[tablename].Rows[n][nametype].ToString()))
                                        {
                                            hasRow = true;
                                            break;
                                        }
                                    }
                                    if (hasRow)
                                    {
                                        // An error while updating one row is ignored, and the
                                        // merge goes on with the next source row.
                                        try
                                        {
                                            for (int k = 0; k < dsdst.Tables[tablename].Columns.Count; k++)
                                            {
                                                string sdstclumname = dsdst.Tables[tablename].Columns[k].ColumnName;
                                                // Only columns present in both tables are copied,
                                                // and only when the text differs. IC rows are
                                                // addressed by their ID, the others by their name
                                                // value; the ID column is the row's key and keeps
                                                // the destination's value.
                                                if (dssrc.Tables[tablename].Columns.Contains(sdstclumname) && sdstclumname != "ID")
                                                {
                                                    //赋值
                                                    if (dssrc.Tables[tablename].Rows[r][sdstclumname].ToString() != dsdst.Tables[tablename].Rows[n][k].ToString())
                                                    {
                                                        if (tablename.Equals("IC"))
                                                            sqlitesrc.DBUpdateRow(tablename + i.ToString(), n, sdstclumname, dssrc.Tables[tablename].Rows[r][sdstclumname].ToString(), Convert.ToInt32(dsdst.Tables[tablename].Rows[n]["ID"]));
                                                        else
                                                            sqlitesrc.DBUpdateRow(tablename, n, sdstclumname, dssrc.Tables[tablename].Rows[r][sdstclumname].ToString(), nametype, value);
                                                    }
                                                }
                                            }
                                        }
                                        catch(Exception)
                                        {
                                        }
                                    }
                                    else
                                    {
                                        // Rows with no matching key are appended whole from the
                                        // source.
                                        if (tablename.Equals("IC"))
                                            sqlitesrc.DBAddRow(tablename + i.ToString(), dssrc.Tables[tablename].Rows[r]);
                                        else
                                            sqlitesrc.DBAddRow(tablename, dssrc.Tables[tablename].Rows[r]);
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                    #endregion
                }
                // Reached only after all three passes finish; true does not mean any row changed.
                bflag = true;
            }
            catch (Exception ex)
            {
                // errstr gets the exception's full ToString text, including the stack trace, which
                // the caller shows in a warning box.
                errstr = ex.ToString();
                bflag = false;
            }
            return bflag;
        }

        /// <summary>
        /// test 切换中文简体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_ChinaSimple_Click(object sender, EventArgs e)
        {
            // Only the stored Language setting changes, here to 1. This handler does not reload
            // the open form's texts.
            PublicClass.UpdateConfig("Language", "1");
            MessageBox.Show(PublicClass.GetLanguageInfor("main_l_infor"));
        }

        /// <summary>
        /// 切换中文繁体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_ChinaFT_Click(object sender, EventArgs e)
        {
            // Stores 2 as the Language setting; the open form's captions are left as they are.
            PublicClass.UpdateConfig("Language", "2");
            MessageBox.Show(PublicClass.GetLanguageInfor("main_l_infor"));
        }

        /// <summary>
        /// 切换英文
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_English_Click(object sender, EventArgs e)
        {
            // Stores 3 as the Language setting; as with the other two items, only the
            // configuration is written.
            PublicClass.UpdateConfig("Language", "3");
            MessageBox.Show(PublicClass.GetLanguageInfor("main_l_infor"));
        }

        /// <summary>
        /// 工具加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JaldaNo_Load(object sender, EventArgs e)
        {
            // Test menus are hidden and the key/slider test button is shown.
            testMenuToolStripMenuItem.Visible = false;
            btn_key_slider_test.Visible = true;
            testToolStripMenuItem.Visible = false;
            testToolStripMenuItem1.Visible = false;
            // The labels are hidden and their text becomes the group box captions. This relies on
            // the labels already holding their localized text when Load runs.
            par_Lab_ParSet.Visible = false;
            grp_par.Text = par_Lab_ParSet.Text;
            td_Lab_tdTest.Visible = false;
            grp_ChannelTest.Text = td_Lab_tdTest.Text;
            aj_Lab_ajTest.Visible = false;
            grp_AJZD_Main.Text = aj_Lab_ajTest.Text;
            // The status panel is moved into the channel test group, so it is shown and enabled
            // along with that group.
            grp_ChannelTest.Controls.Add(panel_ChannelStatus);

            // Both test groups and the test grid start disabled. grp_ChannelTest's Paint handler
            // draws its frame only while the group is enabled.
            grp_ChannelTest.Enabled = false;
            grp_AJZD_Main.Enabled = false;
            dataGV_ChannelTest.Enabled = false;
        }

        /// <summary>
        /// grp_par仅保留上边线重绘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grp_par_Paint(object sender, PaintEventArgs e)
        {
            // Draws a frame whose top edge sits at half the caption height, with a gap for the
            // caption from x = 8 to 8 plus the caption width. For a caption measuring 60 by 14,
            // the top line runs at y = 7 from 1 to 8 and from 68 to Width - 2. The sides and
            // bottom sit at x = 1, x = Width - 2 and y = Height - 2.
            if (grp_par.Enabled)
            {
                SizeF sz = e.Graphics.MeasureString(grp_par.Text, grp_par.Font);
                e.Graphics.DrawLine(Pens.Black, 1, sz.Height / 2, 8, sz.Height / 2);
                e.Graphics.DrawLine(Pens.Black, sz.Width + 8, sz.Height / 2, grp_par.Width - 2, sz.Height / 2);
                e.Graphics.DrawLine(Pens.Black, 1, sz.Height / 2, 1, grp_par.Height - 2);
                e.Graphics.DrawLine(Pens.Black, 1, grp_par.Height - 2, grp_par.Width - 2, grp_par.Height - 2);
                e.Graphics.DrawLine(Pens.Black, grp_par.Width - 2, sz.Height / 2, grp_par.Width - 2, grp_par.Height - 2);
            }
        }


        /// <summary>
        /// grp_ChannelTest仅保留上边线重绘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grp_ChannelTest_Paint(object sender, PaintEventArgs e)
        {
            // Draws the same frame as grp_par, measured from this group's caption and font.
            if (grp_ChannelTest.Enabled)
            {
                SizeF sz = e.Graphics.MeasureString(grp_ChannelTest.Text, grp_ChannelTest.Font);
                e.Graphics.DrawLine(Pens.Black, 1, sz.Height / 2, 8, sz.Height / 2);
                e.Graphics.DrawLine(Pens.Black, sz.Width + 8, sz.Height / 2, grp_ChannelTest.Width - 2, sz.Height / 2);
                e.Graphics.DrawLine(Pens.Black, 1, sz.Height / 2, 1, grp_ChannelTest.Height - 2);
                e.Graphics.DrawLine(Pens.Black, 1, grp_ChannelTest.Height - 2, grp_ChannelTest.Width - 2, grp_ChannelTest.Height - 2);
                e.Graphics.DrawLine(Pens.Black, grp_ChannelTest.Width - 2, sz.Height / 2, grp_ChannelTest.Width - 2, grp_ChannelTest.Height - 2);
            }
        }

        private void btn_test_Click(object sender, EventArgs e)
        {
            // oErrorCode and oErrorMsg are form fields, so this overwrites the values other
            // handlers left there.
            bool bFlag = SetKeyDiagnosisPars(out oErrorCode, out oErrorMsg);
            if (!bFlag)
            {
                // A failure caused by the stop flag shows no message, but the stop command is sent
                // after any failure.
                if (PublicClass.multiChannelThreadStopFlag == false)
                {
                    MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                }
                PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg);
            }
            else
            {
                // Channel marks are collected in channelLst order and passed with lstResult to the
                // test window.
                if (channelLst.Count > 0)
                {
                    string[] Array = new string[channelLst.Count];
                    for (int k = 0; k < channelLst.Count; k++)
                    {
                        Array[k]= channelLst.ElementAt(k).Mark;
                    }
                    // An open test window is reused as long as it is alive, so new marks and
                    // results reach it only when it is created again.
                    if (keytestform == null || keytestform.IsDisposed)
                    {
                        keytestform = new KeyTestForm(this, Array, lstResult, false);
                    }
                    // Show is modeless, so the main form stays usable while the test window is
                    // open.
                    keytestform.Show();
                }
                else
                {
                    // With no configured channels, no window opens and diagnosis stays started,
                    // since no stop command is sent on this path.
                    MessageBox.Show(PublicClass.GetLanguageInfor("ConfigChannel"));
                }
            }
        }
    }
}
