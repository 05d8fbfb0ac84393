/*
 * Locks the checked touch channels, reads their calibration parameters from the device on a
 * background thread, and runs a key-interference diagnosis over the locked channels. Locking
 * classifies each checked channel as key or slider through pinToChannelLst, builds 64-bit masks,
 * and starts AjustReadStatus. That thread runs the combined-group setup, slider, key and
 * combined-read stages in turn, polling the device once a second and copying the results into
 * AjustParameter and AjustParameterCombine. Unlocking sets bAjustReadStatusThreadExit, which the
 * polling loops check. The start button runs AJRunning on another thread, which collects baseline
 * and raw samples per channel and passes them to SOCAPI_KeyDiagnosis;
 * PublicClass.multiChannelThreadStopFlag is how a stop request reaches it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;


using System.Text;
using System.Security.Cryptography;
using SYSQLite;
using Touch_Key_Algorithm;
using WaveForm;
//主程序界面
namespace SELMEDOR
{
    public partial class JaldaNo : Form
    {
        //锁定通道
        private void btn_LockChannel_Click(object sender, EventArgs e)
        {
            // Bits are ORed into iTKChannelPar below, so it is zeroed first to drop channels from
            // an earlier lock.
            iTKChannelPar = 0;
            if (channeltestRetLst.Count > 0)
            {
                channeltestRetLst.Clear();
            }
            // The button caption is the lock state: the "1" caption means unlocked, so this click
            // locks; any other caption runs the unlock branch.
            if (par_btn_LockChannel.Text == PublicClass.GetLanguageInfor(par_btn_LockChannel.Name + "1"))
            {
                // Touch parameters are sent before any UI change, so a device failure leaves the
                // form unlocked and unchanged.
                if (!SetCmdTouchPars(out oErrorCode, out oErrorMsg))
                {
                    MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                    return;
                }
                List<int> lstSel = new List<int>();

                // The index of each checked CHS box is its channel number and later its bit
                // position. For example, boxes 0, 3 and 5 give iChannels {0, 3, 5}.
                for (int i = 0; i < CHS.Length; i++)
                {
                    if (CHS[i].Checked)
                    {
                        lstSel.Add(i);
                    }
                }
                iChannels = lstSel.ToArray();

                // If nothing is checked, the method returns before touching the masks, and the
                // caption stays in its unlocked form.
                if (iChannels.Length == 0)
                {
                    MessageBox.Show(PublicClass.GetLanguageInfor("wave_msg1"));
                    return;
                }
                grp_ChannelTest.Enabled = true;
                panel_ChannelStatus.Enabled = true;
                //管脚按通道勾选（手动勾选、导入、启动参数）定类型，未打开管脚窗口也可锁定
                PinsFromChannels();

                // uParSetting[12] == 0 selects calibration mode, which reads parameters from the
                // device. Any other value selects dynamic debugging, which skips the read thread.
                if (uParSetting[12] == 0)
                {
                    keyChannelMask = 0;
                    fsChannelMask = 0;
                    numOfKeyChannels = 0;
                    numOfFSChannels = 0;
                    // For each selected channel, only the first matching pin entry that is
                    // selected with type 1 or 2 counts. Type 1 goes to the key mask and type 2 to
                    // the slider mask, and both set the bit in iTKChannelPar. For example, if
                    // channel 3 is a slider, fsChannelMask gains 1 << 3 = 8. A channel with no
                    // such entry joins neither mask.
                    for (int i = 0; i < iChannels.Length; i++)
                    {
                        // A ulong one is shifted, so channel numbers up to 63 fit in the 64-bit
                        // masks.
                        ulong countTemp = 1;
                        for (int j = 0; j < pinToChannelLst.Count; j++)
                        {
                            // curChannel is a string, so the match is on the decimal text of the
                            // channel number.
                            if (pinToChannelLst[j].curChannel.Equals(iChannels[i].ToString()))
                            {
                                if (pinToChannelLst[j].bSelected && pinToChannelLst[j].type == 1)
                                {
                                    iTKChannelPar = iTKChannelPar | (countTemp << iChannels[i]);
                                    keyChannelMask = keyChannelMask | (countTemp << iChannels[i]);
                                    numOfKeyChannels++;
                                    break;
                                }
                                else if (pinToChannelLst[j].bSelected && pinToChannelLst[j].type == 2)
                                {
                                    iTKChannelPar = iTKChannelPar | (countTemp << iChannels[i]);
                                    fsChannelMask = fsChannelMask | (countTemp << iChannels[i]);
                                    numOfFSChannels++;
                                    break;
                                }
                            }
                        }
                    }
                    //针对判断为滑条通道的判断
                    iTKChannelParLen = iChannels.Length;
                    // On a ulong, keyChannelMask > 0 means the same as != 0. The read thread
                    // starts when at least one channel was classified; otherwise the user is told
                    // and the method returns.
                    if (keyChannelMask > 0 || fsChannelMask != 0)
                    {
                        Messageform.Show();
                        Messageform.BringToFront();
                        // Both branches come to one rule: when slider channels exist and fewer
                        // than 32 channels are locked, bit 31 of fsChannelMask is set. For
                        // example, 0x8 becomes 0x80000008. numOfFSChannels is not changed.
                        UInt64 iSigTemp = 1;
                        if (keyChannelMask != 0)
                        {
                            if (fsChannelMask != 0)
                            {
                                if (iChannels.Length < 32)
                                    fsChannelMask = fsChannelMask | (iSigTemp << 31);
                            }
                        }
                        else
                        {
                            if (iChannels.Length < 32)
                                fsChannelMask = fsChannelMask | (iSigTemp << 31);
                        }
                        // Both flags are cleared before the thread starts. The thread polls Exit
                        // in its loops and sets Finish on every way out.
                        bAjustReadStatusThreadExit = false;
                        bAjustReadStatusThreadFinish = false;
                        //启动校准参数读取线程，防止卡死界面               
                        ReadStatus = new Thread(new ThreadStart(AjustReadStatus));
                        ReadStatus.Start();
                        aj_btn_WaveForm.Text = PublicClass.GetLanguageInfor(aj_btn_WaveForm.Name);
                    }
                    else
                    {
                        MessageBox.Show(PublicClass.GetLanguageInfor("wave_msg1"));
                        return;
                    }
                }
                else
                {
                    //动态调试                    
                    aj_btn_WaveForm.Text = "动态调试";

                    // In dynamic mode the diagnosis group is enabled directly, and the channel
                    // test group stays off.
                    grp_AJZD_Main.Enabled = true;
                    grp_ChannelTest.Enabled = false;
                }

                // While locked, the channel panel, import and pin-mapping buttons are disabled, so
                // the selection behind the masks cannot change.
                panel_Par_Channel.Enabled = false;
                panel_ChannelStatus.Enabled = true;
                grp_AJZD_Bottom.Enabled = true;
                par_btn_Input.Enabled = false;
                btn_pinTochannel.Enabled = false;
                btn_key_slider_test.Enabled = false;

                // iOldSelect holds the same array as iChannels; CheckSlecetChannel compares it
                // with a later selection.
                iOldSelect = iChannels;

                //初始化lstResult
                lstResult = new List<object[]>();
                // lstResult gets MAXTKPARAM rows, each with one empty slot per locked channel.
                for (int i = 0; i < MAXTKPARAM; i++)
                {
                    object[] objs = new object[iChannels.Length];
                    lstResult.Add(objs);
                }
                lstResultStatus.Clear();

                if (lstCombineResult.Count > 0)
                    lstCombineResult.Clear();

                // Combined-group result strings are blanked in place, so each list keeps its
                // length.
                if (listCombineChans.Count > 0)
                {
                    foreach (CombineGroup cg in listCombineChans)
                    {
                        foreach (CombineChannels cc in cg.lstCombineChanns)
                        {
                            for (int i = 0; i < cc.lstCombineResult.Count; i++)
                                cc.lstCombineResult[i] = "";
                        }
                    }
                }

                // One status array per locked channel, in iChannels order; the first six flags
                // start true and the last two false.
                for (int i = 0; i < iChannels.Length; i++)
                {
                    bool[] bResult = new bool[8] { true, true, true, true, true, true, false, false };
                    lstResultStatus.Add(bResult);
                }
                // Calibration mode builds the test form with InitForm. Dynamic mode clears the
                // result area, grid columns and status panel instead.
                if (uParSetting[12] == 0)
                {
                    InitForm();
                }
                else
                {
                    grp_AJZD_Main_Right.Controls.Clear();
                    dataGV_ChannelTest.Columns.Clear();
                    panel_ChannelStatus.Controls.Clear();
                }
                // The caption switches to its "2" form, so the next click takes the unlock branch.
                par_btn_LockChannel.Text = PublicClass.GetLanguageInfor(par_btn_LockChannel.Name + "2");

                // Only the outer arrays are sized here, one per locked channel; AJRunning
                // allocates the sample buffers.
                iMultDataBaseLine = new UInt16[iChannels.Length][];
                iMultDataRawData = new UInt16[iChannels.Length][];
                panel_ChannelStatus.Enabled = true;

                dataGV_ChannelTest.Enabled = true;
                // In calibration mode, waveform and start stay disabled while output configuration
                // is enabled. In dynamic mode the waveform button is enabled at once.
                if (uParSetting[12] == 0)
                {
                    grp_AJZD_Main.Enabled = true;

                    aj_btn_OutputConfig.Enabled = true;
                    aj_btn_WaveForm.Enabled = false;
                    aj_btn_StartStop.Enabled = false;
                }
                else
                {
                    grp_AJZD_Bottom.Enabled = true;
                    aj_btn_WaveForm.Enabled = true;
                }
            }
            else
            {
                //关闭校准参数读取线程，防止卡死界面      
                bAjustReadStatusThreadExit = true;
                // After the exit flag is set, the UI thread waits a fixed second. The read loops
                // check the flag on both sides of their one-second sleep, so they can notice it in
                // that time. There is no join.
                Thread.Sleep(1000);
                par_btn_LockChannel.Text = PublicClass.GetLanguageInfor(par_btn_LockChannel.Name + "1");
                aj_btn_OutputConfig.Enabled = false;
                panel_Par_Channel.Enabled = true;
                panel_ChannelStatus.Enabled = false;
                grp_AJZD_Bottom.Enabled = false;
                par_btn_Input.Enabled = true;
                btn_pinTochannel.Enabled = true;

                grp_ChannelTest.Enabled = false;
                panel_ChannelStatus.Enabled = false;
                dataGV_ChannelTest.Enabled = false;
                grp_AJZD_Main.Enabled = false;
                grp_AJZD_Main_Right.Enabled = false;
                btn_key_slider_test.Enabled = false;
                // Both display areas are reset, so a later lock starts from gray status circles
                // and empty labels.
                ChannelDebugModuleClear();
                KeyDiagnosisModuleClear();
            }
        }

        /// <summary>
        /// Removes the diagnosis result controls and empties the four information labels.
        /// </summary>
        private void KeyDiagnosisModuleClear()
        {
            grp_AJZD_Main_Right.Controls.Clear();
            aj_lab_Information.Text = "";
            aj_Lab_TestResultInformation.Text = "";
            aj_Lab_AdjSchemeInformation.Text = "";
            aj_lab_Curr.Text = "";

        }
        //波形测试界面转化
        private void ChannelDebugModuleClear()
        {
            // Every ChannelStatus in csLst is reset to gray, unselected and default, but only when
            // the panel has child controls.
            int channelCount = this.panel_ChannelStatus.Controls.Count;
            if (channelCount > 0)
            {
                foreach (ChannelStatus cs in csLst)
                {
                    cs.SetColor = Color.Gray;
                    cs.BSelect = false;
                    cs.BDefault = true;
                    cs.DrawCircle();
                }
            }
            // Update forces the panel to repaint at once, before the grid columns are cleared.
            panel_ChannelStatus.Update();
            dataGV_ChannelTest.Columns.Clear();
            dataGV_ChannelTest.Enabled = false;
        }

        //读取校准参数
        private void AjustReadStatus()
        {
            // The stages run in a fixed order: combined-group setup, slider calibration, key
            // calibration, then the combined read. Any command failure shows the error, hides
            // Messageform, sets the Finish flag and returns. An exit request jumps to EndThread
            // and skips the later stages.
            bool bRet = true;
            // AjustParameter gets one 7-byte row per locked channel, indexed by position in
            // iChannels and not by channel number.
            if (keyChannelMask > 0 || numOfFSChannels > 0)
            {
                AjustParameter = new byte[iChannels.Length][];
                for (int i = 0; i < iChannels.Length; i++)
                {
                    AjustParameter[i] = new byte[7];
                }
            }
            // AjustParameterCombine gets one 7-byte row per combined group, in listCombineChans
            // order.
            if ((listCombineChans != null) && (listCombineChans.Count > 0))
            {
                AjustParameterCombine = new byte[listCombineChans.Count][];
                for (int i = 0; i < listCombineChans.Count; i++)
                {
                    AjustParameterCombine[i] = new byte[7];
                }
                //cmd84 cmd85
                for (int i = 0; i < listCombineChans.Count; i++)
                {
                    // A group's channels value is a comma-separated list of channel numbers; an
                    // empty value sends no setup frame for that group.
                    string strChs = listCombineChans[i].channels;
                    int chsl = 0;
                    int chsh = 0;
                    int chs2l = 0;
                    int chs2h = 0;
                    // chss holds a 128-bit channel bitmap as four 32-bit words; the four named
                    // locals only supply its starting zeros.
                    int[] chss = new int[] { chsl, chsh, chs2l, chs2h };
                    if (!string.IsNullOrEmpty(strChs))
                    {
                        int num = i;
                        int num2 = 0;
                        string[] s = strChs.Split(',');
                        if (s != null && s.Length > 0)
                        {
                            for (int j = 0; j < s.Length; j++)
                            {
                                //chs
                                int iTemp = Convert.ToInt32(s[j]);
                                // Word and bit come from the channel number. For example, channel
                                // 40 gives k = 1 and bit 8, so chss[1] |= 0x100. Numbers of 128 or
                                // more index past chss, and non-numeric text makes Convert.ToInt32
                                // throw.
                                int k = iTemp / 32;
                                chss[k] |= (1 << (iTemp % 32));

                                // num2 counts list entries, so a channel listed twice is counted
                                // twice but sets only one bit.
                                num2++;
                            }
                            if (num2 > 0)
                            {
                                // Frame layout: bytes 0-3 are the fixed header, byte 4 the
                                // command, byte 5 the group index, and bytes 6-7 the entry count
                                // in little-endian. Bytes 8-23 hold the four bitmap words, and
                                // bytes 26-27 the parameter. The other bytes stay zero.
                                byte[] bVBuff = new byte[32];
                                bVBuff[0] = 0xff;
                                bVBuff[1] = 0xff;
                                bVBuff[2] = 0x00;
                                bVBuff[3] = 0x00;
                                bVBuff[4] = 0x01;                 //桥接芯片校准参数读取命令
                                bVBuff[5] = (byte)(num % 256);    // num                              
                                bVBuff[6] = (byte)(num2 % 256);
                                bVBuff[7] = (byte)(num2 / 256);

                                for (int j = 0; j < chss.Length; j++)
                                {
                                    //chs
                                    int iTemp = chss[j];
                                    // Each word is written low byte first. For example, chss[1] =
                                    // 0x100 puts 00 01 00 00 in bytes 12-15.
                                    bVBuff[8 + j * 4] = (byte)(iTemp & 0x000000FF);
                                    bVBuff[9 + j * 4] = (byte)((iTemp & 0x0000FF00) >> 8);
                                    bVBuff[10 + j * 4] = (byte)((iTemp & 0x00FF0000) >> 16);
                                    bVBuff[11 + j * 4] = (byte)((iTemp & 0xFF000000) >> 24);
                                }

                                // Bytes 26-27 take the first two bytes of
                                // BitConverter.GetBytes(uParSetting[13]), which are the low-order
                                // bytes on a little-endian machine.
                                byte[] bCmdPara = BitConverter.GetBytes(uParSetting[13]);
                                bVBuff[26] = bCmdPara[0];
                                bVBuff[27] = bCmdPara[1];

                                byte[] bReply = new byte[2];

                                if (!PublicClass.cmd_CombineChannels_Set(bVBuff, out bReply, out oErrorCode, out oErrorMsg))
                                {
                                    MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                                    Messageform.Hide();
                                    bAjustReadStatusThreadFinish = true;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            //cmd8 滑条      
            if (numOfFSChannels > 0)
            {
                // Without the newer protocol, the slider mask goes through SetCmdTouchAjustPar.
                // Otherwise a command-3 frame carries the slider count and the full 64-bit mask.
                if (!bSupportFSNewProtocol)
                {
                    if (!SetCmdTouchAjustPar(out oErrorCode, out oErrorMsg, fsChannelMask))
                    {
                        MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                        Messageform.Hide();
                        bAjustReadStatusThreadFinish = true;
                        return;
                    }
                }
                else
                {
                    //TKS-6212D-AD
                    byte[] bVBuff = new byte[32];
                    bVBuff[0] = 0xff;
                    bVBuff[1] = 0xff;
                    bVBuff[2] = 0x00;
                    bVBuff[3] = 0x00;
                    bVBuff[4] = 0x03;                 //桥接芯片校准参数读取命令
                    bVBuff[5] = 0x00;                 //指示灭
                    // The count is numOfFSChannels, which does not include the bit 31 added to the
                    // mask during locking.
                    bVBuff[6] = (byte)(numOfFSChannels % 256);    // num                              
                    bVBuff[7] = (byte)(numOfFSChannels / 256);
                    // The mask is written as eight little-endian bytes. For example, 0x80000008
                    // becomes 08 00 00 80 00 00 00 00 in bytes 8-15.
                    bVBuff[8] = (byte)(fsChannelMask & 0x00000000000000FF);
                    bVBuff[9] = (byte)((fsChannelMask & 0x000000000000FF00) >> 8);
                    bVBuff[10] = (byte)((fsChannelMask & 0x0000000000FF0000) >> 16);
                    bVBuff[11] = (byte)((fsChannelMask & 0x00000000FF000000) >> 24);
                    bVBuff[12] = (byte)((fsChannelMask & 0x000000FF00000000) >> 32);
                    bVBuff[13] = (byte)((fsChannelMask & 0x0000FF0000000000) >> 40);
                    bVBuff[14] = (byte)((fsChannelMask & 0x00FF000000000000) >> 48);
                    bVBuff[15] = (byte)((fsChannelMask & 0xFF00000000000000) >> 56);
                    byte[] bCmdPara = BitConverter.GetBytes(uParSetting[13]);
                    bVBuff[26] = bCmdPara[0];
                    bVBuff[27] = bCmdPara[1];

                    byte[] bReply = new byte[2];

                    bRet = PublicClass.cmd_CombineChannels_Set(bVBuff, out bReply, out oErrorCode, out oErrorMsg);
                    if (!bRet)
                    {
                        MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                        Messageform.Hide();
                        bAjustReadStatusThreadFinish = true;
                        return;
                    }
                }

                // The loop polls calibration status. On success it reads the type-2 parameters and
                // stops. Error code 2 stops it without a read. Any other failure retries after
                // another second.
                bRet = true;
                while (bRet)
                {
                    // 为了防止卡死导致无法退出,while循环中必须要有退出机制 
                    if (bAjustReadStatusThreadExit)
                    {
                        // The flag is cleared when it is used, so a later lock starts with it
                        // false. The goto skips every remaining stage.
                        bAjustReadStatusThreadExit = false;
                        goto EndThread;
                    }

                    Thread.Sleep(1000);
                    //SetCmdTouchAjustReadStatus
                    if (bAjustReadStatusThreadExit)
                    {
                        bAjustReadStatusThreadExit = false;
                        goto EndThread;
                    }
                    bool binfoRet = false;
                    //读校验结果信息
                    binfoRet = SetCmdTouchAjustReadStatus(out oErrorCode, out oErrorMsg);

                    if (binfoRet)
                    {
                        bRet = false;
                        binfoRet = ReadTKKeyChannelAdjustParam(2, numOfFSChannels, fsChannelMask, out oErrorCode, out oErrorMsg);
                    }
                    else if (oErrorCode == 2)
                    {
                        //需要退出循环
                        bRet = false;
                    }
                }
            }

            //cmd2 普通通道
            if (keyChannelMask != 0)
            {
                // A one-second gap separates the key stage from the slider stage before the key
                // mask is sent.
                Thread.Sleep(1000);
                if (!SetCmdTouchAjustPar(out oErrorCode, out oErrorMsg, keyChannelMask))
                {
                    MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                    Messageform.Hide();
                    bAjustReadStatusThreadFinish = true;
                    return;
                }

                // Same polling as the slider stage, but success reads type-1 parameters against
                // keyChannelMask.
                bRet = true;
                while (bRet)
                {
                    // 为了防止卡死导致无法退出,while循环中必须要有退出机制 
                    if (bAjustReadStatusThreadExit)
                    {
                        bAjustReadStatusThreadExit = false;
                        goto EndThread;
                    }

                    Thread.Sleep(1000);
                    //SetCmdTouchAjustReadStatus
                    if (bAjustReadStatusThreadExit)
                    {
                        bAjustReadStatusThreadExit = false;
                        goto EndThread;
                    }
                    bool binfoRet = false;
                    //读校验结果信息
                    binfoRet = SetCmdTouchAjustReadStatus(out oErrorCode, out oErrorMsg);

                    if (binfoRet)
                    {
                        bRet = false;
                        binfoRet = ReadTKKeyChannelAdjustParam(1, numOfKeyChannels, keyChannelMask, out oErrorCode, out oErrorMsg);
                    }
                    else if (oErrorCode == 2)
                    {
                        //需要退出循环
                        bRet = false;
                    }
                }
            }



            // The combined read sends a command-5 frame with the group count. It then sends
            // calibration for a mask with one bit per group, and polls like the other stages.
            if ((listCombineChans != null) && (listCombineChans.Count > 0))
            {
                //cmd84 cmd85
                {
                    {
                        Thread.Sleep(1000);
                        byte[] bVBuff = new byte[32];

                        bVBuff[0] = 0xff;
                        bVBuff[1] = 0xff;
                        bVBuff[2] = 0x00;
                        bVBuff[3] = 0x00;
                        bVBuff[4] = 0x05;                 //桥接芯片校准参数读取命令
                        bVBuff[5] = 0x00;
                        bVBuff[6] = (byte)(listCombineChans.Count % 256);    //channels
                        bVBuff[7] = (byte)(listCombineChans.Count / 256);

                        byte[] bReply = new byte[2];
                        byte[] bVBuff2 = BitConverter.GetBytes(uParSetting[13]);
                        bVBuff[26] = bVBuff2[0];
                        bVBuff[27] = bVBuff2[1];

                        if (!PublicClass.cmd_CombineChannels_Set(bVBuff, out bReply, out oErrorCode, out oErrorMsg))
                        {
                            MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                            Messageform.Hide();
                            bAjustReadStatusThreadFinish = true;
                            return;
                        }


                        // Group i sets bit i. For example, three groups give 0b111 = 7.
                        UInt64 iSigChannelsCombine = 0;
                        if (listCombineChans.Count > 0)
                        {
                            UInt64 iSigTemp = 1;
                            for (int i = 0; i < listCombineChans.Count; i++)
                            {
                                iSigChannelsCombine = iSigChannelsCombine | (iSigTemp << (i));
                            }
                        }
                        if (!SetCmdTouchAjustPar(out oErrorCode, out oErrorMsg, iSigChannelsCombine))
                        {
                            MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                            Messageform.Hide();
                            bAjustReadStatusThreadFinish = true;
                            return;
                        }

                        // Here an exit request breaks out of the loop instead of jumping. The code
                        // still falls through to EndThread, so the cleanup is the same.
                        bRet = true;
                        while (bRet)
                        {
                            // 为了防止卡死导致无法退出,while循环中必须要有退出机制 
                            if (bAjustReadStatusThreadExit)
                            {
                                bAjustReadStatusThreadExit = false;
                                break;
                            }

                            Thread.Sleep(1000);
                            //SetCmdTouchAjustReadStatus
                            if (bAjustReadStatusThreadExit)
                            {
                                bAjustReadStatusThreadExit = false;
                                break;
                            }
                            bool binfoRet = false;
                            //读校验结果信息
                            binfoRet = SetCmdTouchAjustReadStatus(out oErrorCode, out oErrorMsg);

                            if (binfoRet)
                            {
                                bRet = false;
                                // The group count is passed as both the row count and the channels
                                // argument.
                                binfoRet = ReadTKCombineChannelAdjustParam(listCombineChans.Count, listCombineChans.Count, out oErrorCode, out oErrorMsg);
                            }
                            else if (oErrorCode == 2)
                            {
                                //需要退出循环
                                bRet = false;
                            }
                        }
                    }
                }
            }

        // EndThread is reached after normal completion or an exit request. The error paths above
        // set Finish themselves and return before this point.
        EndThread:
            Messageform.Hide();
            bAjustReadStatusThreadFinish = true;
        }

        /// <summary>
        /// The result of the first query is discarded. Bytes 0-4 of each non-null AjustParameter2
        /// row i are copied into AjustParameterCombine row i. With bSupportTKExpandParam false, the
        /// method returns false even when rows were copied.
        /// </summary>
        private bool ReadTKCombineChannelAdjustParam(int num, int channels, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";

            //cmd8F
            SetCmdTouchAjustParameterResultEx(num, out oErrorCode, out oErrorMsg);

            for (int i = 0; i < num; i++)
            {
                if (AjustParameter2[i] != null)
                {
                    AjustParameterCombine[i][0] = AjustParameter2[i][0];
                    AjustParameterCombine[i][1] = AjustParameter2[i][1];
                    AjustParameterCombine[i][2] = AjustParameter2[i][2];
                    AjustParameterCombine[i][3] = AjustParameter2[i][3];
                    AjustParameterCombine[i][4] = AjustParameter2[i][4];
                }
            }

            // Extended parameters need a command-9 frame and a second result query. That query's
            // bytes 0-1 fill bytes 5 and 6 of each group's row.
            if (bSupportTKExpandParam)
            {
                byte[] bVBuff = new byte[32];
                if (bVBuff != null)
                {
                    for (int i = 0; i < bVBuff.Length; i++)
                        bVBuff[i] = 0;
                }
                else
                {
                    bVBuff = new byte[32];
                }

                bVBuff[0] = 0xff;
                bVBuff[1] = 0xff;
                bVBuff[2] = 0x00;
                bVBuff[3] = 0x00;
                bVBuff[4] = 0x09;                 //桥接芯片校准参数读取命令
                bVBuff[5] = 0x00;                 //指示灭
                bVBuff[6] = (byte)(num % 256);    // num                              
                bVBuff[7] = (byte)(num / 256);
                // Unlike the key and slider reads, this frame carries no channel mask; bytes 8-11
                // are zero.
                bVBuff[8] = 0x00;
                bVBuff[9] = 0x00;
                bVBuff[10] = 0x00;
                bVBuff[11] = 0x00;
                byte[] bCmdPara = BitConverter.GetBytes(uParSetting[13]);
                bVBuff[26] = bCmdPara[0];
                bVBuff[27] = bCmdPara[1];

                byte[] bReply = new byte[2];

                bRet = PublicClass.cmd_CombineChannels_Set(bVBuff, out bReply, out oErrorCode, out oErrorMsg);
                if (!bRet)
                {
                    MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                    Messageform.Hide();
                    bAjustReadStatusThreadFinish = true;
                    // A failed send reports, hides Messageform and sets Finish here. It returns
                    // false without touching bytes 5-6.
                    return bRet;
                }

                bRet = false;

                bRet = SetCmdTouchAjustParameterResultEx(num, out oErrorCode, out oErrorMsg);

                for (int i = 0; i < num; i++)
                {
                    if (AjustParameter2[i] != null)
                    {
                        AjustParameterCombine[i][5] = AjustParameter2[i][0];
                        AjustParameterCombine[i][6] = AjustParameter2[i][1];
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Result rows come back packed: only channels of the requested type, in iChannels order.
        /// Counter j walks those rows while k is the position in iChannels. For example, with
        /// iChannels {0,3,5} typed key, slider, key and type 1, row 0 goes to position 0 and row 1
        /// to position 2. A null row does not advance j.
        /// </summary>
        private bool ReadTKKeyChannelAdjustParam(int type, int num, UInt64 channels, out int oErrorCode, out string oErrorMsg)
        {
            bool bRet = false;
            oErrorCode = -1;
            oErrorMsg = "";

            //cmd8F
            SetCmdTouchAjustParameterResultEx(num, out oErrorCode, out oErrorMsg);

            // The matching must follow the classification in btn_LockChannel_Click, or rows would
            // land on the wrong channels.
            int j = 0;
            for (int k = 0; k < iChannels.Length; k++)
            {
                for (int i = 0; i < pinToChannelLst.Count; i++)
                {
                    if (pinToChannelLst[i].curChannel.Equals(iChannels[k].ToString()))
                    {
                        if (pinToChannelLst[i].bSelected && pinToChannelLst[i].type == type)
                        {
                            if (AjustParameter2[j] != null)
                            {
                                AjustParameter[k][0] = AjustParameter2[j][0];
                                AjustParameter[k][1] = AjustParameter2[j][1];
                                AjustParameter[k][2] = AjustParameter2[j][2];
                                AjustParameter[k][3] = AjustParameter2[j][3];
                                AjustParameter[k][4] = AjustParameter2[j][4];
                                j++;
                            }
                            // Only the first selected pin entry of this type mapped to this channel
                            // is consulted.
                            break;
                        }
                    }
                }
            }

            // Extended parameters use a command-8 frame with the type's count and mask. A second
            // result query then fills bytes 5-6 of each matched channel's row.
            if (bSupportTKExpandParam)
            {
                byte[] bVBuff = new byte[32];

                bVBuff[0] = 0xff;
                bVBuff[1] = 0xff;
                bVBuff[2] = 0x00;
                bVBuff[3] = 0x00;
                bVBuff[4] = 0x08;                 //桥接芯片校准参数读取命令
                bVBuff[5] = 0x00;                 //指示灭
                bVBuff[6] = (byte)(num % 256);    // num                              
                bVBuff[7] = (byte)(num / 256);
                bVBuff[8] = (byte)(channels & 0x00000000000000FF);
                bVBuff[9] = (byte)((channels & 0x000000000000FF00) >> 8);
                bVBuff[10] = (byte)((channels & 0x0000000000FF0000) >> 16);
                bVBuff[11] = (byte)((channels & 0x00000000FF000000) >> 24);
                bVBuff[12] = (byte)((channels & 0x000000FF00000000) >> 32);
                bVBuff[13] = (byte)((channels & 0x0000FF0000000000) >> 40);
                bVBuff[14] = (byte)((channels & 0x00FF000000000000) >> 48);
                bVBuff[15] = (byte)((channels & 0xFF00000000000000) >> 56);
                byte[] bCmdPara = BitConverter.GetBytes(uParSetting[13]);
                bVBuff[26] = bCmdPara[0];
                bVBuff[27] = bCmdPara[1];

                byte[] bReply = new byte[2];

                bRet = PublicClass.cmd_CombineChannels_Set(bVBuff, out bReply, out oErrorCode, out oErrorMsg);
                if (!bRet)
                {
                    MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                    Messageform.Hide();
                    bAjustReadStatusThreadFinish = true;
                    return bRet;
                }

                bRet = false;

                bRet = SetCmdTouchAjustParameterResultEx(num, out oErrorCode, out oErrorMsg);

                // j restarts at 0 because the second query returns rows in the same packed order.
                j = 0;
                for (int k = 0; k < iChannels.Length; k++)
                {
                    for (int i = 0; i < pinToChannelLst.Count; i++)
                    {
                        if (pinToChannelLst[i].curChannel.Equals(iChannels[k].ToString()))
                        {
                            if (pinToChannelLst[i].bSelected && pinToChannelLst[i].type == type)
                            {
                                if (AjustParameter2[j] != null)
                                {
                                    AjustParameter[k][5] = AjustParameter2[j][0];
                                    AjustParameter[k][6] = AjustParameter2[j][1];
                                    j++;
                                }
                                break;
                            }
                        }
                    }
                }
            }

            return bRet;
        }

        //检查通道选择是否发生变化
        private bool CheckSlecetChannel(int[] iOlds, int[] iCurrs)
        {
            // Returns true when the lengths differ or any position differs, so {1,2} against {2,1}
            // counts as a change. Returns false when either array is null or both match element by
            // element.
            bool bRet = false;

            try
            {
                if (iOlds != null && iCurrs != null)
                {
                    if (iOlds.Length == iCurrs.Length)
                    {
                        for (int i = 0; i < iOlds.Length; i++)
                        {
                            if (iOlds[i] != iCurrs[i])
                            {
                                bRet = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        bRet = true;
                    }
                }
            }
            catch
            {

            }

            return bRet;
        }

        //优化检测参数选择
        private void OptTKTestPar()
        {
            // chkTDTestPar and lstTKParIdx are parallel by index. Each visible, checked box adds
            // its caption as a column header and its parameter index to lstSelTKParIdx. The grid
            // columns are then rebuilt for the locked channels. Any exception is swallowed,
            // leaving whatever was built so far.
            try
            {
                lstSelTKParIdx = new List<int>();
                List<string> lstStrHeader = new List<string>();
                for (int i = 0; i < chkTDTestPar.Length; i++)
                {
                    if ((chkTDTestPar[i].Visible) && chkTDTestPar[i].Checked)
                    {
                        lstStrHeader.Add(chkTDTestPar[i].Text);
                        lstSelTKParIdx.Add(lstTKParIdx[i]);
                    }
                }
                strsHeader = lstStrHeader.ToArray();
                AddColumns(iChannels, strsHeader);
            }
            catch (Exception ex)
            {
            }
        }

        #region

        /// <summary>
        /// Any test-parameter checkbox change rebuilds the selection and columns from scratch.
        /// </summary>
        private void td_chk_0_CheckedChanged(object sender, EventArgs e)
        {
            OptTKTestPar();
        }

        #endregion


        #region
        private void btn_StartStop_Click(object sender, EventArgs e)
        {
            // The "1" caption means idle. The stop flag is cleared before the status check, so an
            // earlier stop does not end the new run at once.
            if (aj_btn_StartStop.Text == PublicClass.GetLanguageInfor(aj_btn_StartStop.Name + "1"))
            {
                PublicClass.multiChannelThreadStopFlag = false;

                // When iMultChannelCtrl is 1, the run starts only if CheckChannelStatus passes.
                if (PublicClass.iMultChannelCtrl == 1 && !CheckChannelStatus())
                {
                    MessageBox.Show(PublicClass.GetLanguageInfor("aj_msg_sigtestfail"));
                    return;
                }

                aj_btn_StartStop.Text = PublicClass.GetLanguageInfor(aj_btn_StartStop.Name + "2");
                timer_Status.Enabled = true;

                // tdThreadIsRun is set before the thread starts, because AJRunning checks it at
                // the top of each channel step.
                tdThreadIsRun = true;
                td = new Thread(new ThreadStart(AJRunning));
                td.Start();
            }
            else
            {
                // Stop only raises the shared flag; AJRunning sees it at its next check, sends the
                // stop command and resets the caption.
                PublicClass.multiChannelThreadStopFlag = true;
            }
        }
        #endregion
        #region
        private void timer_Status_Tick(object sender, EventArgs e)
        {
            // Each tick alternates the current channel between green and yellow; any other color
            // becomes green. The timer is idle until channelCurrent is set.
            if (channelCurrent != null)
            {
                if (channelCurrent.SetColor == Color.Green)
                {
                    channelCurrent.SetColor = Color.Yellow;
                }
                else
                {
                    channelCurrent.SetColor = Color.Green;
                }

                channelCurrent.Refresh();
            }
        }
        #endregion
        #region 智能调试
        /// <summary>
        /// Runs on the td thread. It sends diagnosis parameters, then collects samples channel by
        /// channel. Once the channel loop ends, it always sends the diagnosis stop command before
        /// analysis; the early returns send it themselves. Every error path resets the start
        /// caption and stops the blink timer.
        /// </summary>
        private void AJRunning()
        {
            try
            {
                string str = "";
                //cmd7
                bool ret;
                // If the parameter send fails, the error is shown only when the user has not
                // already asked to stop. The stop command is sent either way.
                ret = SetKeyDiagnosisPars(out oErrorCode, out oErrorMsg);
                if (!ret)
                {
                    if (!PublicClass.multiChannelThreadStopFlag)
                    {
                        MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                    }
                    PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg);
                    aj_btn_StartStop.Text = PublicClass.GetLanguageInfor(aj_btn_StartStop.Name + "1");
                    timer_Status.Enabled = false;
                    return;
                }

                ushort[] iDataBaseline;
                ushort[] iDataRawData;

                // Each buffer holds iReadCount * 2 samples for every channel step. For example,
                // iReadCount 100 and 3 channels give 600 entries.
                for (int j = 0; j < channelLst.Count; j++)
                {
                    iMultDataBaseLine[j] = new ushort[PublicClass.iReadCount * 2 * channelLst.Count];
                    iMultDataRawData[j] = new ushort[PublicClass.iReadCount * 2 * channelLst.Count];
                }

                for (int i = 0; i < channelLst.Count; i++)
                {
                    //退出线程
                    if (!tdThreadIsRun)
                    {
                        break;
                    }

                    channelCurrent = channelLst[i];

                    aj_lab_Curr.Text = channelCurrent.Mark;
                    try
                    {
                        try
                        {
                            iDataBaseline = new ushort[PublicClass.iReadCount];
                            iDataRawData = new ushort[PublicClass.iReadCount];

                            if (!PublicClass.multiChannelThreadStopFlag)
                            {
                                // A channel is skipped when its CHS box, matched by "TK" plus the
                                // box text (text "3" gives "TK3"), is checked and colored
                                // LawnGreen.
                                bool isTestChannel = false;
                                for (int j = 0; j < CHS.Length; j++)
                                {
                                    string StrChId = CHS[j].Text;
                                    StrChId = "TK" + StrChId;
                                    if (StrChId.Equals(channelCurrent.Mark))
                                    {
                                        if (CHS[j].Checked)
                                        {
                                            if (CHS[j].BackColor == Color.LawnGreen)
                                            {
                                                isTestChannel = true;
                                                break;
                                            }
                                        }
                                    }
                                }

                                if (isTestChannel)
                                {
                                    continue;
                                }
                                // The call returns interleaved samples covering the locked
                                // channels; the stop flag is checked again after it returns.
                                ret = PublicClass.MultChannelTest(aj_lab_Information,
                                    iChannels.Length,
                                    out iDataBaseline,
                                    out iDataRawData,
                                    out oErrorCode,
                                    out oErrorMsg);


                                if (!PublicClass.multiChannelThreadStopFlag)
                                {
                                    if (ret)
                                    {

                                        // De-interleaving: sample j of channel k is at index j *
                                        // count + k. It is stored at offset i * iReadCount * 2 +
                                        // j. For example, with 3 channels, j = 1 and k = 2 read
                                        // index 5; at step i = 1 with iReadCount 100 they land at
                                        // 201.
                                        int lenPerChan = iDataBaseline.Length / channelLst.Count;

                                        for (int j = 0; j < lenPerChan; j++)
                                        {
                                            for (int k = 0; k < channelLst.Count; k++)
                                            {
                                                iMultDataBaseLine[k][j + i * PublicClass.iReadCount * 2] = Convert.ToUInt16(iDataBaseline[j * channelLst.Count + k]);
                                                iMultDataRawData[k][j + i * PublicClass.iReadCount * 2] = Convert.ToUInt16(iDataRawData[j * channelLst.Count + k]);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A failed test breaks out of the channel loop and does
                                        // not return. The stop command, the analysis and the timer
                                        // shutdown below still run on the data collected so far.
                                        MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                                        aj_btn_StartStop.Text = PublicClass.GetLanguageInfor(aj_btn_StartStop.Name + "1");
                                        break;
                                    }
                                }
                                else
                                {
                                    PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg);
                                    aj_btn_StartStop.Text = PublicClass.GetLanguageInfor(aj_btn_StartStop.Name + "1");
                                    timer_Status.Enabled = false;
                                    return;
                                }
                            }
                            else
                            {
                                PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg);
                                aj_btn_StartStop.Text = PublicClass.GetLanguageInfor(aj_btn_StartStop.Name + "1");
                                timer_Status.Enabled = false;
                                return;
                            }

                            // The step message is set for every position but the last index of
                            // iChannels. At the last one, str keeps its previous value.
                            if (i != iChannels.Length - 1)
                            {
                                str = PublicClass.GetLanguageInfor("aj_step41");
                            }
                            // The message stays up for iDelayTime milliseconds and is then
                            // cleared. The finished channel is left yellow.
                            ShowInformation(str);
                            Thread.Sleep(PublicClass.iDelayTime);
                            this.ShowInformation("");
                            SetChannelColor(channelCurrent, Color.Yellow);
                        }

                        catch (Exception ex)
                        {
                            // An exception during one channel ends the whole run: stop command
                            // sent, caption reset, timer off.
                            MessageBox.Show(ex.Message);
                            PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg);
                            aj_btn_StartStop.Text = PublicClass.GetLanguageInfor(aj_btn_StartStop.Name + "1");
                            timer_Status.Enabled = false;
                            return;
                        }
                    }
                    finally
                    {
                    }
                }


                //cmd1F要关闭
                str = PublicClass.GetLanguageInfor("aj_step42");
                ShowInformation(str);
                try
                {
                    // A failed stop is only reported; the analysis still runs.
                    if (!PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg))
                    {
                        MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                    }
                    timer_Status.Enabled = false;

                    string strMessage = "";
                    string strAdjRequirement = "";

                    // Channel numbers are narrowed to bytes for the algorithm. They are CHS
                    // indices, so they fit as long as there are at most 256 boxes.
                    byte[] byChs = new byte[iChannels.Length];
                    for (int i = 0; i < iChannels.Length; i++)
                    {
                        byChs[i] = (byte)iChannels[i];
                    }
                    bool bRetTemp = false;

                    // The algorithm fills both strings through ref. On a pass, both are replaced
                    // with fixed pass texts. On a failure, its texts are wrapped with localized
                    // prefix and suffix text.
                    bRetTemp = Touch_Key_Algorithm.TKAlgorithmClass.SOCAPI_KeyDiagnosis(PublicClass.iLG,
                                                                PublicClass.iReadCount,
                                                                 iMultDataBaseLine,
                                                                iMultDataRawData,
                                                                (byte)iChannels.Length,
                                                                 byChs, ref strMessage, ref strAdjRequirement);
                    if (bRetTemp)
                    {
                        strMessage = PublicClass.GetLanguageInfor("ResultPass");
                        strAdjRequirement = PublicClass.GetLanguageInfor("NoAjustRequirment");
                    }
                    else
                    {
                        strMessage += PublicClass.GetLanguageInfor("SeriousInfluence");
                        strAdjRequirement = PublicClass.GetLanguageInfor("AjustLayoutlines") + strAdjRequirement
                            + PublicClass.GetLanguageInfor("distance");
                    }
                    aj_Lab_TestResultInformation.Text = strMessage;
                    aj_Lab_AdjSchemeInformation.Text = strAdjRequirement;

                    str = PublicClass.GetLanguageInfor("sig_step5");
                    ShowInformation(str);
                    aj_btn_StartStop.Text = PublicClass.GetLanguageInfor(aj_btn_StartStop.Name + "1");
                    // bKeyDiagnosisCompleted is set only when the analysis finishes; every early
                    // return and exception leaves it unchanged.
                    bKeyDiagnosisCompleted = true;
                }


                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception ex)
            {
                // Failures outside the inner handlers still send the stop command and reset the
                // caption and timer.
                MessageBox.Show(ex.Message);
                PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg);
                aj_btn_StartStop.Text = PublicClass.GetLanguageInfor(aj_btn_StartStop.Name + "1");
                timer_Status.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the main status label; AJRunning calls it from its worker thread.
        /// </summary>
        private void ShowInformation(string str)
        {
            aj_lab_Information.Text = str;
        }

        /// <summary>
        /// The color change is followed by Refresh, so the channel redraws at once instead of
        /// waiting for the next paint.
        /// </summary>
        private void SetChannelColor(WaveForm.Channel ch, Color color)
        {
            ch.SetColor = color;
            ch.Refresh();
        }
        #endregion
    }
}
