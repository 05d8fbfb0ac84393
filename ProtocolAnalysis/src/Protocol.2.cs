/*
 * Builds fixed 34-byte command frames for touch-key, slider and version requests, and decodes the
 * short replies that come back. Each MakeFrame method allocates a 34-byte buffer and zeroes it. It
 * writes 0 at index 0 and the command code at index 1, then any payload, and leaves the remaining
 * bytes as zero. The keystatus and slider builders also stamp the static Seq counter at index 2
 * and advance it once the frame is complete, so that counter is shared by every instance and every
 * such call. Cmd_Back_Analysis reads a reply laid out differently, with the command at index 0 and
 * the result at index 1, and for the single-channel stop reply it stores an optional third byte in
 * the Cmd_touch_singlechannel_stop_Add field. Error codes are 21 for unusable input, 31 for a
 * reply shorter than two bytes, and 100 for a caught exception.
 */
using System;
using System.Text;

namespace ProtocolAnalysis
{
    /// <summary>
    /// Holds no per-instance state except Cmd_touch_singlechannel_stop_Add; Seq is static, so
    /// frames built through different instances still draw from one sequence.
    /// </summary>
    public class Protocol
    {
        //TOUCH
        public const int Cmd_touch_setting = 0xA0, //160
        Cmd_touch_singlechannel_start = 0xA1,
        Cmd_touch_singlechannel_read = 0xA2,
        Cmd_touch_singlechannel_stop = 0xA3,
        Cmd_touch_keydiagnosis_setting = 0xA4,
        Cmd_touch_keydiagnosis_start = 0xA5,
        Cmd_touch_keydiagnosis_read = 0xA6,
        Cmd_touch_keydiagnosis_stop = 0xA7,
        Cmd_touch_AjustParameter = 0xA8,
        Cmd_touch_AjustParameterStatus = 0xA9,
        Cmd_touch_AjustParameterResult = 0xAA,
        Cmd_touch_keystatus_cmd = 0xAB,
        Cmd_slider_cmd = 0xAC,
        Cmd_touch_keystatus_read = 0xAD;


        //common result
        public const int RST_SUCCESS = 0x55, RST_FAIL = 0xAA;

       
        //BAS to PC debug 
        public static byte Seq = 0;

        #region 按键参数设置
        //TOUCH 按键按键参数设置
        public bool MakeFrame_Cmd_Touch_setting(ushort[] iSetValue,
                                                out byte[] oSendBuf,
                                                out int oErrorCode, out string oErrorMsg)
        {
            // Packs each ushort as two bytes through BitConverter.GetBytes, which uses the
            // machine's byte order, usually little-endian. For example, {0x1234} gives
            // oSendBuf[2]=0x34 and [3]=0x12. With a two-byte header, 32 bytes remain, so at most
            // 16 values fit.
            bool rtn = false;
            oErrorCode = 0;
            oErrorMsg = "";
            oSendBuf = null;

            byte SetCmdValue = Cmd_touch_setting;
            // The total frame size is 34 bytes: a 2-byte header plus a 32-byte payload area.
            // Unused payload bytes stay zero.
            int SendBufLen = (byte)34;
            int SendBufIndex = 0;
            byte[] tmpValue = null;

            try
            {
                // A null or empty array produces no frame: oSendBuf stays null and the error code
                // is 21.
                if (null != iSetValue && iSetValue.Length > 0)
                {
                    oSendBuf = new byte[SendBufLen];

                    //清零动作
                    ZeroMemo(oSendBuf);

                    #region 指令格式化

                    oSendBuf[0] = (byte)(0);//rankvalue

                    SendBufIndex = 1;
                    oSendBuf[SendBufIndex] = SetCmdValue;
                    SendBufIndex = SendBufIndex + 1;

                    // SendBufIndex starts at 2 and advances by 2 per value, so value i lands at
                    // bytes 2+2i and 3+2i. A 17th value would start at index 34, and the resulting
                    // Array.Copy exception would be caught below.
                    for (int i = 0; i < iSetValue.Length; i++)
                    {
                        tmpValue = new byte[2];
                        tmpValue = BitConverter.GetBytes(iSetValue[i]);
                        Array.Copy(tmpValue, 0, oSendBuf, SendBufIndex, 2);

                        SendBufIndex = SendBufIndex + 2;
                    }
                    #endregion

                    rtn = true;
                }
                else
                {
                    // Code 21 means the input array was null or empty; oErrorMsg stays empty in
                    // this case.
                    oErrorCode = 21;//参数值不合理
                }
            }
            catch (Exception ex)
            {
                // oSendBuf was assigned before the loop, so after a mid-loop exception the caller
                // gets false with a partly filled, non-null buffer.
                oErrorCode = 100;
                oErrorMsg = ex.Message;
            }
            finally
            {
                tmpValue = null;
            }

            return rtn;
        }

        //调试：触摸按键参数自动生成设置
        public bool MakeFrame_Cmd_Touch_AjustParameter(byte[] iSetValue,
                                        out byte[] oSendBuf,
                                        out int oErrorCode, out string oErrorMsg)
        {
            // Copies the caller's raw bytes unchanged after the two-byte header. Up to 32 bytes
            // fit; a longer array makes Array.Copy throw, which is reported as code 100 with a
            // non-null, header-only buffer.
            bool rtn = false;
            oErrorCode = 0;
            oErrorMsg = "";
            oSendBuf = null;

            byte SetCmdValue = Cmd_touch_AjustParameter;
            int SendBufLen = (byte)34;
            int SendBufIndex = 0;

            try
            {
                //关键：数组的长度赋值问题
                if (null != iSetValue && iSetValue.Length > 0)
                {
                    oSendBuf = new byte[SendBufLen];

                    //清零动作
                    ZeroMemo(oSendBuf);

                    #region 指令格式化
                    //主控TEST4U指令帧格式
                    oSendBuf[0] = (byte)(0);//rankvalue

                    SendBufIndex = 1;
                    oSendBuf[SendBufIndex] = SetCmdValue;
                    SendBufIndex = SendBufIndex + 1;

                    // The copy length is the full input length, so the caller decides how many
                    // payload bytes are sent. The rest of the 34 bytes remain zero.
                    Array.Copy(iSetValue, 0, oSendBuf, SendBufIndex, iSetValue.Length);
                    #endregion
                    rtn = true;
                }
                else
                {
                    oErrorCode = 21;//参数值不合理
                }
            }
            catch (Exception ex)
            {
                oErrorCode = 100;
                oErrorMsg = ex.Message;
            }

            return rtn;
        }

        /// <summary>
        /// 调试：获取调节状态
        /// </summary>
        /// <param name="oSendBuf"></param>
        /// <returns></returns>
        public bool MakeFrame_cmd_touch_AjustParameter_ReadStatus(out byte[] oSendBuf)
        {
            // Builds a header-only frame (0, Cmd_touch_AjustParameterStatus). The bare catch turns
            // any exception into a false return with no error detail.
            bool result = false;
            int SendBufLen = (byte)34;
            oSendBuf = null;//关键点

            byte CMDValue = Cmd_touch_AjustParameterStatus;
            try
            {
                #region 指令格式化
                //主控TEST4U指令帧格式
                oSendBuf = new byte[SendBufLen];

                //清零动作
                ZeroMemo(oSendBuf);

                oSendBuf[0] = (byte)(0);//rankvalue
                oSendBuf[1] = (byte)CMDValue;
                #endregion

                result = true;
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// 调试:读取参数调节结果
        /// </summary>
        /// <param name="oSendBuf"></param>
        /// <returns></returns>
        public bool MakeFrame_cmd_touch_AjustParameterResult(out byte[] oSendBuf)
        {
            // Header-only frame carrying Cmd_touch_AjustParameterResult. Its reply is decoded by
            // the generic success/fail case in Cmd_Back_Analysis.
            bool result = false;
            int SendBufLen = (byte)34;
            oSendBuf = null;//关键点

            byte CMDValue = Cmd_touch_AjustParameterResult;
            try
            {
                #region 指令格式化
                //主控TEST4U指令帧格式
                oSendBuf = new byte[SendBufLen];

                //清零动作
                ZeroMemo(oSendBuf);

                oSendBuf[0] = (byte)(0);//rankvalue
                oSendBuf[1] = (byte)CMDValue;
                #endregion

                result = true;
            }
            catch
            {
            }

            return result;
        }
        #endregion

        #region 指令解析
        /// <summary>
        /// 指令后台返回解析
        /// </summary>
        /// <param name="ReciveBuf"></param>
        /// <param name="oExeResultCode"></param>
        /// <param name="oErrorCode"></param>
        /// <param name="oErrorMsg"></param>
        /// <returns></returns>
        public bool Cmd_Back_Analysis(byte[] ReciveBuf,
                                      out byte oExeResultCmd,
                                      out int oExeResultCode,
                                      out int oErrorCode, out string oErrorMsg)
        {
            // Decodes a reply whose byte 0 is the command code and byte 1 the result, which is
            // unlike outgoing frames, where the command sits at index 1. It returns true for any
            // recognized command. If byte 1 matches none of the listed result values,
            // oExeResultCode stays 0x00, the same as success.
            bool rtn = false;
            oErrorCode = 0;
            oErrorMsg = "";
            oExeResultCmd = 0x00;
            oExeResultCode = 0x00;

            try
            {
                // Replies need at least two bytes, because every case reads ReciveBuf[1]; shorter
                // or null input gives error code 31.
                if (null != ReciveBuf && ReciveBuf.Length > 1)
                {
                    // Set before the switch, so the caller sees the command byte even when it is
                    // unrecognized and the method returns false.
                    oExeResultCmd = ReciveBuf[0];

                    switch ((byte)oExeResultCmd)
                    {
                        // For slider replies a failure maps to 0x1F, not 0x01 as in the
                        // touch-setting cases.
                        case Cmd_slider_cmd:
                            {
                                if (ReciveBuf[1] == RST_SUCCESS)
                                    oExeResultCode = 0x00;
                                else if (ReciveBuf[1] == RST_FAIL)
                                    oExeResultCode = 0x1F;

                                rtn = true;
                            }
                            break;
                        // Both keystatus command codes share the slider mapping: 0x55 gives 0,
                        // 0xAA gives 0x1F.
                        case Cmd_touch_keystatus_cmd:
                        case Cmd_touch_keystatus_read:
                            {
                                if (ReciveBuf[1] == RST_SUCCESS)
                                    oExeResultCode = 0x00;
                                else if (ReciveBuf[1] == RST_FAIL)
                                    oExeResultCode = 0x1F;

                                rtn = true;
                            }
                            break;
                        // Besides the result mapping, this case refreshes the instance field
                        // Cmd_touch_singlechannel_stop_Add. It is reset to 0 first, so a two-byte
                        // reply clears any value left by an earlier reply. For example, {0xA3,
                        // 0x55, 0x07} gives code 0 and field 7, while {0xA3, 0xAA} gives code 1
                        // and field 0.
                        case Cmd_touch_singlechannel_stop:
                            {
                                if (ReciveBuf[1] == RST_SUCCESS)
                                    oExeResultCode = 0x00;
                                else if (ReciveBuf[1] == RST_FAIL)
                                    oExeResultCode = 0x01;//测试回传“停止”指令，但是失败的指令
                                Cmd_touch_singlechannel_stop_Add = 0x00;
                                if (ReciveBuf.Length > 2)
                                {
                                    Cmd_touch_singlechannel_stop_Add = ReciveBuf[2];
                                }
                                rtn = true;
                            }
                            break;
                        // Status replies add a third outcome: result byte 0xFF maps to code 2,
                        // alongside 0 for success and 1 for failure.
                        case Cmd_touch_AjustParameterStatus:
                            {
                                if (ReciveBuf[1] == RST_SUCCESS)
                                    oExeResultCode = 0x00;
                                else if (ReciveBuf[1] == RST_FAIL)
                                    oExeResultCode = 0x01;//测试回传“停止”指令，但是失败的指令
                                else if (ReciveBuf[1] == 0xFF)
                                    oExeResultCode = 0x02;//回传调节的状态

                                rtn = true;
                            }
                            break;
                        // These commands use the plain mapping: 0x55 gives 0 and 0xAA gives 1.
                        case Cmd_touch_setting:
                        case Cmd_touch_singlechannel_start:
                        case Cmd_touch_singlechannel_read:
                        case Cmd_touch_keydiagnosis_setting:
                        case Cmd_touch_keydiagnosis_start:
                        case Cmd_touch_keydiagnosis_stop:
                        case Cmd_touch_AjustParameter:
                        case Cmd_touch_AjustParameterResult:
                            {
                                if (ReciveBuf[1] == RST_SUCCESS)
                                    oExeResultCode = 0x00;
                                else if (ReciveBuf[1] == RST_FAIL)
                                    oExeResultCode = 0x01;//测试回传“停止”指令，但是失败的指令

                                rtn = true;
                            }
                            break;

                        // An unrecognized command returns false with oErrorCode still 0. Callers
                        // can tell this apart from a too-short reply, which sets 31.
                        default:
                            break;
                    }
                }
                else
                {
                    // Code 31 is used only when the reply buffer is null or has fewer than two
                    // bytes.
                    oErrorCode = 31;
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported as code 100 with its message, and rtn stays false.
                oErrorCode = 100;
                oErrorMsg = ex.Message;
            }
            finally
            {
            }

            return rtn;
        }
        #endregion


        #region TOUCH指令读写

        //TOUCH 测试只有一个支路键的命令 

        public byte Cmd_touch_singlechannel_stop_Add;
        /// <summary>
        /// TOUCH 单个键测试开始指令
        /// </summary>
        /// <param name="iSetValue"></param>
        /// <param name="oSendBuf"></param>
        /// <param name="oErrorCode"></param>
        /// <param name="oErrorMsg"></param>
        /// <returns></returns>
        public bool MakeFrame_cmd_touch_singlechannel_start(byte[] iSetValue, byte TKChannelNum,
                                                            out byte[] oSendBuf,
                                                            out int oErrorCode, out string oErrorMsg)
        {
            // Requires exactly six setting bytes. The frame is [0]=0, [1]=0xA1,
            // [2..7]=iSetValue[0..5], [8]=TKChannelNum, with bytes 9 to 33 zero.
            bool result = false;
            oErrorCode = 0;
            oErrorMsg = "";
            oSendBuf = null;//关键点
            int SendBufIndex = 0;

            byte CMDValue = Cmd_touch_singlechannel_start;
            int SendBufLen = (byte)34;
            try
            {
                // Any length other than 6, including null, gives error 21 and a null oSendBuf.
                if (null != iSetValue && iSetValue.Length == 6)
                {
                    #region 指令格式化
                    //主控TEST4U指令帧格式
                    oSendBuf = new byte[SendBufLen];

                    //清零动作
                    ZeroMemo(oSendBuf);

                    oSendBuf[0] = (byte)(0);//rankvalue
                    SendBufIndex = 1;
                    oSendBuf[SendBufIndex] = (byte)CMDValue;
                    ++SendBufIndex;

                    oSendBuf[SendBufIndex] = iSetValue[0];
                    ++SendBufIndex;
                    oSendBuf[SendBufIndex] = iSetValue[1];
                    ++SendBufIndex;
                    oSendBuf[SendBufIndex] = iSetValue[2];
                    ++SendBufIndex;
                    oSendBuf[SendBufIndex] = iSetValue[3];
                    ++SendBufIndex;
                    oSendBuf[SendBufIndex] = iSetValue[4];
                    ++SendBufIndex;
                    oSendBuf[SendBufIndex] = iSetValue[5];
                    ++SendBufIndex;
                    // The channel number always follows the six setting bytes at index 8, so the
                    // layout does not depend on its value.
                    oSendBuf[SendBufIndex] = TKChannelNum;
                    ++SendBufIndex;
                    #endregion

                    result = true;
                }
                else
                {
                    oErrorCode = 21;//参数值不合理
                }
            }
            catch (Exception ex)
            {
                oErrorCode = 100;
                oErrorMsg = ex.Message;
            }
            finally
            {
            }

            return result;
        }

        /// <summary>
        /// TOUCH 单个键测试读指令
        /// </summary>
        /// <param name="oSendBuf"></param>
        /// <returns></returns>
        public bool MakeFrame_cmd_touch_singlechannel_read(out byte[] oSendBuf)
        {
            // Header-only frame (0, Cmd_touch_singlechannel_read). It carries no sequence byte,
            // unlike the keystatus and slider builders.
            bool result = false;
            int SendBufLen = (byte)34;
            oSendBuf = null;//关键点

            byte CMDValue = Cmd_touch_singlechannel_read;
            try
            {
                #region 指令格式化
                //主控TEST4U指令帧格式
                oSendBuf = new byte[SendBufLen];

                //清零动作
                ZeroMemo(oSendBuf);

                oSendBuf[0] = (byte)(0);//rankvalue
                oSendBuf[1] = (byte)CMDValue;
                #endregion

                result = true;
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// TOUCH 单个键测试停止指令
        /// </summary>       
        /// <param name="oSendBuf"></param>
        /// <returns></returns>
        public bool MakeFrame_cmd_touch_singlechannel_stop(out byte[] oSendBuf)
        {
            // Header-only stop frame. Its reply is the only one from which Cmd_Back_Analysis keeps
            // an extra byte, in Cmd_touch_singlechannel_stop_Add.
            bool result = false;
            int SendBufLen = (byte)34;
            oSendBuf = null;//关键点

            byte CMDValue = Cmd_touch_singlechannel_stop;
            try
            {
                #region 指令格式化
                //主控TEST4U指令帧格式
                oSendBuf = new byte[SendBufLen];

                //清零动作
                ZeroMemo(oSendBuf);

                oSendBuf[0] = (byte)(0);//rankvalue
                oSendBuf[1] = (byte)CMDValue;
                #endregion

                result = true;
            }
            catch
            {
            }

            return result;
        }

        //TOUCH 多个按键检测 Cmd_touch_keydiagnosis

        /// <summary>
        /// TOUCH 按键通道的设置
        /// </summary>
        /// <param name="iSetValue"></param>
        /// <param name="oSendBuf"></param>
        /// <param name="oErrorCode"></param>
        /// <param name="oErrorMsg"></param>
        /// <returns></returns>
        public bool MakeFrame_cmd_touch_keydiagnosis_setting(byte[] iSetValue, byte TKChannelNum,
                                                             out byte[] oSendBuf,
                                                             out int oErrorCode, out string oErrorMsg)
        {
            // Uses the same layout as MakeFrame_cmd_touch_singlechannel_start (six bytes at 2 to
            // 7, channel number at 8) but with command Cmd_touch_keydiagnosis_setting. Exactly six
            // input bytes are required.
            bool result = false;
            oErrorCode = 0;
            oErrorMsg = "";
            oSendBuf = null;//关键点

            byte CMDValue = Cmd_touch_keydiagnosis_setting;
            int SendBufLen = (byte)34;
            int SendBufIndex = 0;

            try
            {
                if (null != iSetValue && iSetValue.Length == 6)
                {
                    #region 指令格式化
                    //主控TEST4U指令帧格式
                    oSendBuf = new byte[SendBufLen];

                    // ZeroMemo is not called here, but a new C# byte array is already all zeros,
                    // so bytes 9 to 33 are still zero.
                    oSendBuf[0] = (byte)(0);//rankvalue
                    SendBufIndex = 1;
                    oSendBuf[SendBufIndex] = (byte)CMDValue;
                    ++SendBufIndex;

                    oSendBuf[SendBufIndex] = iSetValue[0];
                    ++SendBufIndex;
                    oSendBuf[SendBufIndex] = iSetValue[1];
                    ++SendBufIndex;
                    oSendBuf[SendBufIndex] = iSetValue[2];
                    ++SendBufIndex;
                    oSendBuf[SendBufIndex] = iSetValue[3];
                    ++SendBufIndex;
                    oSendBuf[SendBufIndex] = iSetValue[4];
                    ++SendBufIndex;
                    oSendBuf[SendBufIndex] = iSetValue[5];
                    ++SendBufIndex;
                    oSendBuf[SendBufIndex] = TKChannelNum;
                    ++SendBufIndex;
                    #endregion

                    result = true;
                }
                else
                {
                    oErrorCode = 21;//参数值不合理
                }
            }
            catch (Exception ex)
            {
                oErrorCode = 100;
                oErrorMsg = ex.Message;
            }
            finally
            {
            }

            return result;
        }

        /// <summary>
        /// TOUCH 按键检测的开始
        /// </summary>
        /// <param name="oSendBuf"></param>
        /// <returns></returns>
        public bool MakeFrame_cmd_touch_keydiagnosis_start(Byte TKchannelcount, out byte[] oSendBuf)
        {
            // Unlike the other diagnosis frames, this one carries one payload byte: the channel
            // count at index 2.
            bool result = false;
            int SendBufLen = (byte)34;
            oSendBuf = null;//关键点

            byte CMDValue = Cmd_touch_keydiagnosis_start;
            try
            {
                #region 指令格式化
                //主控TEST4U指令帧格式
                oSendBuf = new byte[SendBufLen];

                //清零动作
                ZeroMemo(oSendBuf);

                oSendBuf[0] = (byte)(0);//rankvalue
                oSendBuf[1] = (byte)CMDValue;
                // TKchannelcount is written unchecked; any byte value is accepted.
                oSendBuf[2] = TKchannelcount;
                #endregion

                result = true;
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// TOUCH 按键检测的读
        /// </summary>
        /// <param name="oSendBuf"></param>
        /// <returns></returns>
        public bool MakeFrame_cmd_touch_keydiagnosis_read(out byte[] oSendBuf)
        {
            // Header-only frame (0, Cmd_touch_keydiagnosis_read) with no sequence byte.
            bool result = false;
            int SendBufLen = (byte)34;
            oSendBuf = null;//关键点

            byte CMDValue = Cmd_touch_keydiagnosis_read;
            try
            {
                #region 指令格式化
                //主控TEST4U指令帧格式
                oSendBuf = new byte[SendBufLen];

                //清零动作
                ZeroMemo(oSendBuf);

                oSendBuf[0] = (byte)(0);//rankvalue
                oSendBuf[1] = (byte)CMDValue;
                #endregion

                result = true;
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// TOUCH 按键检测的停止
        /// </summary>
        /// <param name="oSendBuf"></param>
        /// <returns></returns>
        public bool MakeFrame_cmd_touch_keydiagnosis_stop(out byte[] oSendBuf)
        {
            // Header-only frame (0, Cmd_touch_keydiagnosis_stop). Its reply goes through the
            // generic success/fail case.
            bool result = false;
            int SendBufLen = (byte)34;
            oSendBuf = null;//关键点

            byte CMDValue = Cmd_touch_keydiagnosis_stop;
            try
            {
                #region 指令格式化
                //主控TEST4U指令帧格式
                oSendBuf = new byte[SendBufLen];

                //清零动作
                ZeroMemo(oSendBuf);

                oSendBuf[0] = (byte)(0);//rankvalue
                oSendBuf[1] = (byte)CMDValue;
                #endregion

                result = true;
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// 读取LIB库版本号
        /// </summary>
        /// <param name="oSendBuf"></param>
        /// <returns></returns>
        public bool MakeFrame_cmd_ARM_Version(out byte[] oSendBuf)
        {
            // Uses the literal 0x23 rather than one of the class constants. Cmd_Back_Analysis has
            // no case for it, so a reply starting with 0x23 returns false there.
            bool result = false;
            int SendBufLen = (byte)34;
            oSendBuf = null;//关键点

            byte CMDValue = 0x23;		// 读ARM 版本号
            try
            {
                #region 指令格式化
                //主控TEST4U指令帧格式
                oSendBuf = new byte[SendBufLen];

                //清零动作
                ZeroMemo(oSendBuf);

                oSendBuf[0] = (byte)(0);//rankvalue
                oSendBuf[1] = (byte)CMDValue;
                #endregion

                result = true;
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// 初始化Byte数组
        /// </summary>
        /// <param name="Bbuf"></param>
        public void ZeroMemo(byte[] Bbuf)
        {
            // Writes 0x00 to every element. It throws on a null array, and every caller in this
            // class uses it inside a try block on a freshly allocated buffer.
            for (int i = 0; i < Bbuf.Length; i++)
            {
                Bbuf[i] = 0x00;
            }
        }

        /// <summary>
        /// 读取FIG 固件的版本号 0x85读取固件信息,0xA0读取芯片序列号,0xA1读取芯片寄存器信息，0xA2读取芯片扫描结果
        /// </summary>
        /// <param name="oSendBuf"></param>
        /// <returns></returns>
        public bool MakeFrame_cmd_FigARM_Version(out byte[] oSendBuf)
        {
            // Uses the literal 0x85, which is outside the 0xA0 to 0xAD range handled by
            // Cmd_Back_Analysis, so that method treats a reply starting with 0x85 as unrecognized.
            bool result = false;
            int SendBufLen = (byte)34;
            oSendBuf = null;//关键点

            byte CMDValue = 0x85;		// 读FIG 版本号
            try
            {
                #region 指令格式化
                //主控TEST4U指令帧格式
                oSendBuf = new byte[SendBufLen];

                //清零动作
                ZeroMemo(oSendBuf);

                oSendBuf[0] = (byte)(0);//rankvalue
                oSendBuf[1] = (byte)CMDValue;
                #endregion

                result = true;
            }
            catch
            {
            }

            return result;
        }


        /// <summary>
        /// 获取按键状态
        /// </summary>
        /// <returns></returns>
        public bool MakeFrame_cmd_touch_keystatus_read(out byte[] oSendBuf)
        {
            // The frame is [0]=0, [1]=Cmd_touch_keystatus_read, [2]=current Seq, [3]=0x01. Seq is
            // advanced only after the frame is fully written.
            bool result = false;
            int SendBufLen = (byte)34;
            oSendBuf = null;//关键点

            byte CMDValue = Cmd_touch_keystatus_read;
            try
            {
                #region 指令格式化
                //主控TEST4U指令帧格式
                oSendBuf = new byte[SendBufLen];

                //清零动作
                ZeroMemo(oSendBuf);

                oSendBuf[0] = (byte)(0);//rankvalue
                oSendBuf[1] = (byte)CMDValue;
                // Seq is static, so it is shared across all instances. Frames built concurrently
                // on different threads could carry the same value, because nothing synchronizes
                // the read and the increment.
                oSendBuf[2] = Seq;
                oSendBuf[3] = 0x01;

                // The explicit wrap keeps the counter in 0 to 255 without relying on byte
                // overflow, which would throw in a checked context. Seq=0xFF stamps 0xFF on this
                // frame and 0x00 on the next.
                if (Seq == 0xFF)
                    Seq = 0x00;
                else
                    Seq++;
                #endregion

                result = true;
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// touch 命令启动
        /// </summary>
        /// <returns></returns>
        public bool MakeFrame_cmd_touch_keystatus_Start(int type, out byte[] oSendBuf)
        {
            // Byte 3 is a subcode. The high nibble selects the group from type (2 gives 0x0_, 1
            // gives 0x1_, any other value including 0 gives 0x2_). The low nibble 1 marks start,
            // matching 2 in the set builder and 3 in the stop builder.
            bool result = false;
            int SendBufLen = 34;
            oSendBuf = null;//关键点

            byte CMDValue = Cmd_touch_keystatus_cmd;
            try
            {
                #region 指令格式化
                //主控TEST4U指令帧格式
                oSendBuf = new byte[SendBufLen];

                //清零动作
                ZeroMemo(oSendBuf);

                oSendBuf[0] = 0x00;//rankvalue
                oSendBuf[1] = CMDValue;
                oSendBuf[2] = Seq;

                // For example, type 1 gives subcode 0x11, and type 5 falls through to 0x21, the
                // same as type 0.
                if (2 == type)
                    oSendBuf[3] = 0x01;	// 按键统计
                else if (1 == type)
                    oSendBuf[3] = 0x11;	// 按键状态(做滑条/滑轮)
                else
                    oSendBuf[3] = 0x21;	// 滑条滑轮抑码调试
                if (Seq == 0xFF)
                    Seq = 0x00;
                else
                    Seq++;
                #endregion
                result = true;
            }
            catch
            {
            }
            return result;
        }


        /// <summary>
        /// touch 命令停止
        /// </summary>
        /// <returns></returns>
        public bool MakeFrame_cmd_touch_keystatus_Stop(int type, out byte[] oSendBuf)
        {
            // Mirrors MakeFrame_cmd_touch_keystatus_Start with low nibble 3. Type 2 gives 0x03, 1
            // gives 0x13, and others give 0x23. It also consumes one Seq value.
            bool result = false;
            int SendBufLen = 34;
            oSendBuf = null;//关键点

            byte CMDValue = Cmd_touch_keystatus_cmd;
            try
            {
                #region 指令格式化
                //主控TEST4U指令帧格式
                oSendBuf = new byte[SendBufLen];

                //清零动作
                ZeroMemo(oSendBuf);

                oSendBuf[0] = 0x00;//rankvalue
                oSendBuf[1] = CMDValue;
                oSendBuf[2] = Seq;

                if (2 == type)
                    oSendBuf[3] = 0x03;	// 按键统计
                else if (1 == type)
                    oSendBuf[3] = 0x13;	// 按键状态(做滑条/滑轮)
                else
                    oSendBuf[3] = 0x23;	// 滑条滑轮抑码调试
                if (Seq == 0xFF)
                    Seq = 0x00;
                else
                    Seq++;
                #endregion
                result = true;
            }
            catch
            {
            }
            return result;
        }


        /// <summary>
        /// touch 参数设置
        /// </summary>
        /// <returns></returns>
        public bool MakeFrame_cmd_touch_keystatus_set(int type, byte[] iSetValue, byte TKChannelNum, out byte[] oSendBuf)
        {
            // The frame is [3]=subcode (low nibble 2), [4]=TKChannelNum, then 2*TKChannelNum bytes
            // from iSetValue starting at index 5. With 3 channels, iSetValue[0..5] fills bytes 5
            // to 10.
            bool result = false;
            int SendBufLen = 34;
            oSendBuf = null;//关键点

            byte CMDValue = Cmd_touch_keystatus_cmd;
            try
            {
                #region 指令格式化
                //主控TEST4U指令帧格式
                oSendBuf = new byte[SendBufLen];

                //清零动作
                ZeroMemo(oSendBuf);

                oSendBuf[0] = 0x00;//rankvalue
                oSendBuf[1] = CMDValue;
                oSendBuf[2] = Seq;

                if (2 == type)
                    oSendBuf[3] = 0x02;	// 按键统计
                else if (1 == type)
                    oSendBuf[3] = 0x12;	// 按键状态(做滑条/滑轮)
                else
                    oSendBuf[3] = 0x22;	// 滑条滑轮抑码调试
                // Since 5 + 2n must not exceed 34, at most 14 channels fit. With 15, the write to
                // index 34 throws, the bare catch returns false, and oSendBuf is left partly
                // filled.
                oSendBuf[4] = TKChannelNum;

                // iSetValue must hold at least 2*TKChannelNum bytes, or an exception gives false.
                // With TKChannelNum 0 the loop does not run, so a null iSetValue is then accepted.
                for (int i = 0; i < TKChannelNum * 2; ++i)
                {
                    oSendBuf[5 + i] = iSetValue[i];
                }
                // This runs only after the loop succeeds, so a failed build does not consume a
                // sequence number.
                if (Seq == 0xFF)
                    Seq = 0x00;
                else
                    Seq++;
                #endregion
                result = true;
            }
            catch
            {
            }
            return result;
        }


        /// <summary>
        /// slider 参数设置
        /// </summary>
        /// <returns></returns>
        public bool MakeFrame_cmd_slider_scale_set(int type,
                                                   byte[] iSetValue,
                                                   byte TKChannelNum,
                                                   byte Scale,
                                                   out byte[] oSendBuf)
        {
            // The frame is [3]=subcode, [4]=Scale, [5]=TKChannelNum, then TKChannelNum bytes from
            // iSetValue starting at index 6. Here type 0 maps to 0x21 and every other value to
            // 0x11, the reverse of the fallback in the keystatus builders.
            bool result = false;
            int SendBufLen = 34;
            oSendBuf = null;//关键点

            byte CMDValue = Cmd_slider_cmd;
            try
            {
                #region 指令格式化
                //主控TEST4U指令帧格式
                oSendBuf = new byte[SendBufLen];

                //清零动作
                ZeroMemo(oSendBuf);

                oSendBuf[0] = 0x00;//rankvalue
                oSendBuf[1] = CMDValue;
                oSendBuf[2] = Seq;

                if (type == 0)
                    oSendBuf[3] = 0x21; //滑条
                else
                    oSendBuf[3] = 0x11;  //滑轮
                oSendBuf[4] = Scale;
                // The channel count comes after Scale, so values start at index 6. Since 6 + n
                // must not exceed 34, at most 28 values fit before an out-of-range write makes the
                // method return false.
                oSendBuf[5] = TKChannelNum;

                for (int i = 0; i < TKChannelNum; ++i)
                {
                    // Index 5 + i + 1 places value i at 6 + i. For example, 4 channels fill bytes
                    // 6 to 9, and iSetValue needs at least TKChannelNum elements.
                    oSendBuf[5 + i + 1] = iSetValue[i];
                }
                // This is the same wraparound as the other sequenced builders. It is reached only
                // when the payload copy succeeded.
                if (Seq == 0xFF)
                {
                    Seq = 0x00;
                }
                else
                {
                    Seq++;
                }
                #endregion
                result = true;
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 获取滑条滑轮状态
        /// </summary>
        /// <returns></returns>
        public bool MakeFrame_cmd_slider_keystatus_read(int type, out byte[] oSendBuf)
        {
            // Shares Cmd_slider_cmd with the scale setter, but subcode low nibble 2 with no
            // payload marks a status read. Type 0 gives 0x22 and any other value gives 0x12.
            bool result = false;
            int SendBufLen = (byte)34;
            oSendBuf = null;//关键点

            byte CMDValue = Cmd_slider_cmd;
            try
            {
                #region 指令格式化
                //主控TEST4U指令帧格式
                oSendBuf = new byte[SendBufLen];

                //清零动作
                ZeroMemo(oSendBuf);

                oSendBuf[0] = (byte)(0);//rankvalue
                oSendBuf[1] = (byte)CMDValue;
                oSendBuf[2] = Seq;

                if (type == 0)
                    oSendBuf[3] = 0x22;//滑条
                else
                    oSendBuf[3] = 0x12;//滑轮

                // Every successful slider or keystatus frame advances the same static Seq, so
                // reads and settings interleave in one sequence.
                if (Seq == 0xFF)
                    Seq = 0x00;
                else
                    Seq++;
                #endregion

                result = true;
            }
            catch
            {
            }
            return result;
        }
        #endregion

    }
}
