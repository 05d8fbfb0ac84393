/*
 * Builds fixed 34-byte command frames for a touch-sampling board and interprets the board's short
 * reply frames. Each MakeFrame method allocates a 34-byte buffer and leaves byte 0 as zero. It
 * puts a command code in byte 1 and packs any parameters from byte 2 on. The caller sends the
 * buffer and later passes the board's reply to Cmd_Back_Analysis, which reads the echoed command
 * from reply byte 0 and the status from byte 1. Most of the 2021 key and slider builders write the
 * static Seq counter into byte 2 and then advance it, so every instance shares one sequence.
 * Failures come back through the bool result and, in some builders, an error code: 21 for missing
 * parameters or 100 for a caught exception.
 */
using System;
using System.Text;
namespace ProtocolAnalysis
{
    public class Protocol
    {
        /// <summary>
        /// Command codes go into byte 1 of outgoing frames. The board echoes the same value in byte
        /// 0 of its reply, and Cmd_Back_Analysis switches on that value.
        /// </summary>
        public const Int32 Cmd_touch_setting = 0xA0;//设置触摸参数
        public const Int32 Cmd_touch_singlechannel_start = 0xA1;//开始单通道采样
        public const Int32 Cmd_touch_singlechannel_read = 0xA2;//读取单通道采样
        public const Int32 Cmd_touch_singlechannel_stop = 0xA3;//停止单通道采样
        public const Int32 Cmd_touch_keydiagnosis_setting = 0xA4;//间隔诊断设置
        public const Int32 Cmd_touch_keydiagnosis_start = 0xA5;//开始间隔诊断
        public const Int32 Cmd_touch_keydiagnosis_read = 0xA6;//读取间隔诊断
        public const Int32 Cmd_touch_keydiagnosis_stop = 0xA7;//停止间隔诊断
        public const Int32 Cmd_touch_AjustParameter = 0xA8;//开始自动测试
        public const Int32 Cmd_touch_AjustParameterStatus = 0xA9;//查询自动测试状态
        public const Int32 Cmd_touch_AjustParameterResult = 0xAA;//读取自动测试结果
        public const Int32 Cmd_touch_keystatus_cmd = 0xAB;//按键采样控制
        public const Int32 Cmd_slider_cmd = 0xAC;//Slider采样控制
        public const Int32 Cmd_touch_keystatus_read = 0xAD;//读取按键采样

        /// <summary>
        /// The counter is static, so all Protocol instances share it. The builders that use it
        /// write the current value into byte 2 and then advance it, wrapping from 0xFF back to 0,
        /// so consecutive frames carry 0x00, 0x01, … 0xFF, 0x00.
        /// </summary>
        public static byte Seq;

        #region CMD返回值
        /// <summary>
        /// 执行成功
        /// </summary>
        public const Int32 RST_SUCCESS = 0x55;

        /// <summary>
        /// 执行失败
        /// </summary>
        public const Int32 RST_FAIL = 0xAA;

        /// <summary>
        /// Holds the extra byte from an A3 stop reply. Cmd_Back_Analysis resets it to 0 on every A3
        /// reply and copies reply byte 2 into it only when the reply is longer than two bytes. It
        /// keeps that value on this instance until the next A3 reply.
        /// </summary>
        public Byte Cmd_touch_singlechannel_stop_Add;

        #endregion


        #region 按键设置命令打包(A0)
        /// <summary>
        /// 触摸单通道采样设置命令(A0)
        /// 必传参数：待发送的设置命令内容集合
        /// </summary>
        public bool MakeFrame_Cmd_Touch_setting(UInt16[] iSetValue, out byte[] oSendBuf, out int oErrorCode, out string oErrorMsg)
        {
            // Each UInt16 becomes two bytes from byte 2 on. The 34-byte buffer leaves 32 payload
            // bytes, so at most 16 values fit. A 17th value makes Array.Copy throw; the catch then
            // sets code 100 and returns false, while oSendBuf keeps the partly filled buffer.
            bool blnRet = false;

            oErrorCode = 0;
            oErrorMsg = "";
            oSendBuf = null;
            byte cmdBuf = (byte)Cmd_touch_setting;
            int iLen = 0x22;//34       
            int i = 0;
            byte[] b = null;

            try
            {
                // Null or empty input returns false with code 21, and oSendBuf stays null because
                // nothing is allocated.
                if (iSetValue != null && iSetValue.Length > 0)
                {
                    oSendBuf = new byte[iLen];
                    ZeroMemo(oSendBuf);
                    oSendBuf[0] = 0;
                    i = 1;

                    oSendBuf[i] = cmdBuf;//1
                    i++;
                    for (int j = 0; j < iSetValue.Length; j++)
                    {
                        b = new byte[2];//16bit
                        // BitConverter follows the host byte order, so on a little-endian machine
                        // 0x1234 is stored as 0x34 then 0x12. Example: the values {0x1234, 0x0005}
                        // fill bytes 2..5 with 34 12 05 00, and bytes 6..33 stay zero.
                        b = BitConverter.GetBytes(iSetValue[j]);
                        Array.Copy(b, 0, oSendBuf, i, 2);
                        i = i + 2;
                    }

                    blnRet = true;
                }
                else
                {
                    oErrorCode = 21;//"参数不足";
                }
            }
            catch (Exception ex)
            {
                oErrorCode = 100;// 内部异常";
                oErrorMsg = ex.Message;
            }
            finally
            {
                b = null;
            }

            return blnRet;
        }


        /// <summary>
        /// 设置多通道采样命令（A0）
        /// 必传参数：待发送的设置命令内容集合
        /// 合成规则2019+/1.3.1
        /// </summary>
        public bool MakeFrame_cmd_CombineChannels_set(byte[] iSetValue, out byte[] oSendBuf)
        {
            // Raw bytes are copied from byte 2 on, so up to 32 fit. A longer or null array throws
            // inside the try, and the empty catch turns that into false while oSendBuf keeps the
            // partly filled buffer. This method reports no error code.
            bool blnRet = false;

            int iLen = 0x22;//34
            oSendBuf = null;
            byte cmdBuf = (byte)Cmd_touch_setting;

            try
            {
                //发送缓存区域分配
                oSendBuf = new byte[iLen];
                ZeroMemo(oSendBuf);
                oSendBuf[0] = 0x00;//没有用
                oSendBuf[1] = cmdBuf;//命令

                for (int i = 0; i < iSetValue.Length; i++)
                {
                    oSendBuf[2 + i] = iSetValue[i];
                }
                blnRet = true;
            }
            catch { }
            return blnRet;
        }
        #endregion

        #region 自动调帧打包（A8，A9，AA）
        
        /// <summary>
        /// 下发自动调帧命令(A8)
        /// </summary>
        /// <param name="iSetValue">参数包</param>
        public bool MakeFrame_Cmd_Touch_AjustParameter(byte[] iSetValue, out byte[] oSendBuf, out int oErrorCode, out string oErrorMsg)
        {
            // The layout matches the A0 builder, but the byte parameters are copied unchanged from
            // byte 2 on. More than 32 bytes makes Array.Copy throw, which gives code 100. Null or
            // empty input gives code 21 and a null buffer.
            bool blnRet = false;

            oErrorCode = 0;
            oErrorMsg = "";
            oSendBuf = null;
            byte cmdBuf = (byte)Cmd_touch_AjustParameter;
            int iLen = 0x22;//34
            int i = 0;
            try
            {
                if (iSetValue != null && iSetValue.Length > 0)
                {
                    oSendBuf = new byte[iLen];
                    ZeroMemo(oSendBuf);
                    oSendBuf[0] = 0;
                    i = 1;

                    oSendBuf[i] = cmdBuf;//1
                    i++;

                    Array.Copy(iSetValue, 0, oSendBuf, i, iSetValue.Length);

                    blnRet = true;
                }
                else
                {
                    oErrorCode = 21;//"参数不足";
                }
            }
            catch (Exception ex)
            {
                oErrorCode = 100;// 内部异常";
                oErrorMsg = ex.Message;
            }

            return blnRet;
        }

        /// <summary>
        /// 下发查询自动调帧状态命令(A9)
        /// </summary>
        public bool MakeFrame_cmd_touch_AjustParameter_ReadStatus(out byte[] oSendBuf)
        {
            // This frame holds only the command: byte 1 is A9 and every other byte is zero. Its
            // reply goes to the A9 case of Cmd_Back_Analysis, which is the only case that tells
            // 0x55, 0xAA and 0xFF apart.
            bool blnRet = false;

            int iLen = 0x22;//34
            oSendBuf = null;
            byte cmdBuf = (byte)Cmd_touch_AjustParameterStatus;//命令

            try
            {
                //发送缓存区域分配
                oSendBuf = new byte[iLen];
                ZeroMemo(oSendBuf);
                oSendBuf[0] = 0x00;//没有用
                oSendBuf[1] = cmdBuf;//命令

                blnRet = true;
            }
            catch { }
            return blnRet;
        }


        /// <summary>
        /// 下发读取自动调帧结果命令(AA)
        /// </summary>
        public bool MakeFrame_cmd_touch_AjustParameterResult(out byte[] oSendBuf)
        {
            // This frame holds only the command. The AA command code has the same value as
            // RST_FAIL. They do not clash because Cmd_Back_Analysis reads the command from reply
            // byte 0 and the status from byte 1.
            bool blnRet = false;

            int iLen = 0x22;//34
            oSendBuf = null;

            byte cmdBuf = (byte)Cmd_touch_AjustParameterResult;//命令

            try
            {
                //发送缓存区域分配
                oSendBuf = new byte[iLen];
                ZeroMemo(oSendBuf);
                oSendBuf[0] = 0x00;//没有用
                oSendBuf[1] = cmdBuf;//命令

                blnRet = true;
            }
            catch { }
            return blnRet;
        }

        #endregion

        #region 下发应答帧分析
        /// <summary>
        /// 分析应答数据帧
        /// </summary>
        /// <param name="ReciveBuf">反馈帧结果</param>
        /// <param name="oExeResultCmd">返回执行结果对应的命令</param>
        /// <param name="oExeResultCode">返回当前执行结果 0：执行成功</param>
        /// <param name="oErrorCode">解析异常结果代码</param>
        /// <param name="oErrorMsg">解析异常结果描述</param>
        /// <returns>成功与否</returns>
        public bool Cmd_Back_Analysis(byte[] ReciveBuf, out byte oExeResultCmd, out int oExeResultCode, out int oErrorCode, out string oErrorMsg)
        {
            // Reply frames have no leading zero byte: byte 0 is the echoed command and byte 1 the
            // status. A null reply, or one shorter than two bytes, sets error code 31 and returns
            // false. A command byte that matches no case returns false with error code 0, so
            // callers need the return value and not only oErrorCode.
            bool blnRet = false;

            oErrorCode = 0;
            oErrorMsg = "";
            oExeResultCmd = 0;
            oExeResultCode = 0;

            try
            {
                //解析结果
                if (ReciveBuf != null && ReciveBuf.Length > 1)
                {
                    oExeResultCmd = ReciveBuf[0];
                    switch (oExeResultCmd)
                    {
                        // For the slider command and the 2021 key commands, a failure status maps
                        // to result 31. The older commands below map a failure status to 1.
                        case Cmd_slider_cmd:
                            {
                                if (ReciveBuf[1] == RST_SUCCESS)
                                {
                                    oExeResultCode = 0;
                                }
                                else if (ReciveBuf[1] == RST_FAIL)
                                {
                                    oExeResultCode = 31;
                                }
                                blnRet = true;
                                break;
                            }
                        case Cmd_touch_keystatus_cmd:
                        case Cmd_touch_keystatus_read:
                            {
                                if (ReciveBuf[1] == RST_SUCCESS)
                                {
                                    oExeResultCode = 0;
                                }
                                else if (ReciveBuf[1] == RST_FAIL)
                                {
                                    oExeResultCode = 31;
                                }
                                blnRet = true;
                                break;
                            }
                        case Cmd_touch_singlechannel_stop:
                            {
                                if (ReciveBuf[1] == RST_SUCCESS)
                                {
                                    oExeResultCode = 0;
                                }
                                else if (ReciveBuf[1] == RST_FAIL)
                                {
                                    oExeResultCode = 1;
                                }
                                // The reset comes first so that a two-byte reply cannot leave
                                // behind the value from an earlier A3 reply.
                                Cmd_touch_singlechannel_stop_Add = 0;
                                if (ReciveBuf.Length > 2)
                                {
                                    Cmd_touch_singlechannel_stop_Add = ReciveBuf[2];
                                }
                                blnRet = true;
                                break;
                            }
                        // For the status query, 0x55 gives result 0, 0xAA gives 1 and 0xFF gives
                        // 2. Example: the reply A9 FF yields oExeResultCmd 0xA9, oExeResultCode 2
                        // and a true return.
                        case Cmd_touch_AjustParameterStatus:
                            {
                                if (ReciveBuf[1] == RST_SUCCESS)
                                {
                                    oExeResultCode = 0;
                                }
                                else if (ReciveBuf[1] == RST_FAIL)
                                {
                                    oExeResultCode = 1;
                                }
                                else if (ReciveBuf[1] == 0xFF)
                                {
                                    oExeResultCode = 2;
                                }
                                blnRet = true;
                                break;
                            }
                        // These commands share the plain mapping of 0x55 to 0 and 0xAA to 1. An A6
                        // reply matches no case here, so the method returns false for it.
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
                                {
                                    oExeResultCode = 0;
                                }
                                else if (ReciveBuf[1] == RST_FAIL)
                                {
                                    oExeResultCode = 1;
                                }
                                blnRet = true;
                                break;
                            }
                    }
                }
                else
                {
                    // This is the same number, 31, that slider and key failures use as a result.
                    // Here it arrives in oErrorCode with a false return, so the two meanings come
                    // from different outputs.
                    oErrorCode = 31;//"数据错误,不可用";
                }
            }
            catch (Exception ex)
            {
                oErrorCode = 100;// 内部异常";
                oErrorMsg = ex.Message;
            }
            finally
            {
            }

            return blnRet;
        }
        #endregion

        #region 按键Diagnosis(A1~A7)
        /// <summary>
        /// 开始单通道按键采样命令（A1）
        /// 必传参数：历史点数，PGA_CFG0,PGA_CFG1,PGA_CFG2,PGA_CFG3,PGA_CFG4,参考通道号
        /// </summary>
        /// <param name="iSetValue">循环次数，PGA_Gain值，参考通道号</param>
        public bool MakeFrame_cmd_touch_singlechannel_start(byte[] iSetValue, byte TKChannelNum, out byte[] oSendBuf, out int oErrorCode, out string oErrorMsg)
        {
            // Exactly six parameter bytes are required; null or any other length returns false
            // with code 21. Example: {p0, p1, p2, p3, p4, p5} with channel 3 produce 00 A1 p0 p1
            // p2 p3 p4 p5 03 followed by 25 zero bytes.
            bool blnRet = false;

            oErrorCode = 0;
            oErrorMsg = "";
            oSendBuf = null;
            byte cmdBuf = (byte)Cmd_touch_singlechannel_start;
            int iLen = 0x22;//34       
            int i = 0;

            try
            {
                if (iSetValue != null && iSetValue.Length == 6)
                {
                    oSendBuf = new byte[iLen];
                    ZeroMemo(oSendBuf);
                    oSendBuf[0] = 0;
                    i = 1;

                    oSendBuf[i] = cmdBuf;//1
                    i++;

                    oSendBuf[i] = iSetValue[0];
                    i++;
                    oSendBuf[i] = iSetValue[1];
                    i++;
                    oSendBuf[i] = iSetValue[2];
                    i++;
                    oSendBuf[i] = iSetValue[3];
                    i++;
                    oSendBuf[i] = iSetValue[4];
                    i++;
                    oSendBuf[i] = iSetValue[5];
                    i++;
                    oSendBuf[i] = TKChannelNum;
                    i++;

                    blnRet = true;
                }
                else
                {
                    oErrorCode = 21;//"参数不足";
                }
            }
            catch (Exception ex)
            {
                oErrorCode = 100;// 内部异常";
                oErrorMsg = ex.Message;
            }
            finally
            {
            }
            return blnRet;
        }


        /// <summary>
        /// 读取单通道按键采样命令（A2）
        /// </summary>
        public bool MakeFrame_cmd_touch_singlechannel_read(out byte[] oSendBuf)
        {
            // This A2 frame holds only the command. Its status reply is handled by the shared
            // 0x55/0xAA case of Cmd_Back_Analysis.
            bool blnRet = false;

            int iLen = 0x22;//34
            oSendBuf = null;
            byte cmdBuf = (byte)Cmd_touch_singlechannel_read;//命令

            try
            {
                //发送缓存区域分配
                oSendBuf = new byte[iLen];
                ZeroMemo(oSendBuf);
                oSendBuf[0] = 0x00;//没有用
                oSendBuf[1] = cmdBuf;//命令

                blnRet = true;
            }
            catch { }
            return blnRet;
        }


        /// <summary>
        /// 停止通道按键采样命令（A3）电池触控开发版
        /// 结果帧多个字节
        /// </summary>
        public bool MakeFrame_cmd_touch_singlechannel_stop(out byte[] oSendBuf)
        {
            // This A3 frame holds only the command. Its reply may carry a third byte, which
            // Cmd_Back_Analysis stores in Cmd_touch_singlechannel_stop_Add.
            bool blnRet = false;

            int iLen = 0x22;//34
            oSendBuf = null;
            byte cmdBuf = (byte)Cmd_touch_singlechannel_stop;//命令

            try
            {
                //发送缓存区域分配
                oSendBuf = new byte[iLen];
                ZeroMemo(oSendBuf);
                oSendBuf[0] = 0x00;//没有用
                oSendBuf[1] = cmdBuf;//命令

                blnRet = true;
            }
            catch { }
            return blnRet;
        }


        /// <summary>
        /// 间隔诊断设置命令（A4）
        /// 必传参数：历史点数，PGA_CFG0,PGA_CFG1,PGA_CFG2,PGA_CFG3,PGA_CFG4,参考通道号
        ///          
        /// 电池触控开发版本（其他模块版本会做微调）
        /// </summary>
        /// <param name="iSetValue">PGA_CFG0,PGA_CFG1,PGA_CFG2,PGA_CFG3,PGA_CFG4,参考通道号</param>
        /// <param name="TKChannelNum">广播通道通道数目</param>
        /// <param name="oSendBuf">发送到采样板数据包</param>
        /// <param name="oErrorCode">返回错误代码</param>
        /// <param name="oErrorMsg">返回代码文字描述</param>
        /// <returns></returns>
        public bool MakeFrame_cmd_touch_keydiagnosis_setting(byte[] iSetValue, byte TKChannelNum, out byte[] oSendBuf, out int oErrorCode, out string oErrorMsg)
        {
            // The layout matches the A1 start frame with command A4: six bytes at 2..7 and
            // TKChannelNum at byte 8. ZeroMemo is not called here, but a new C# byte array already
            // starts as all zeros, so the bytes after index 8 still read as zero.
            bool blnRet = false;

            oErrorCode = 0;
            oErrorMsg = "";
            oSendBuf = null;
            byte cmdBuf = (byte)Cmd_touch_keydiagnosis_setting;
            int iLen = 0x22;//34       
            int i = 0;

            try
            {
                if (iSetValue != null && iSetValue.Length == 6)
                {
                    oSendBuf = new byte[iLen];
                    oSendBuf[0] = 0;
                    i = 1;

                    oSendBuf[i] = cmdBuf;//1
                    i++;

                    oSendBuf[i] = iSetValue[0];
                    i++;
                    oSendBuf[i] = iSetValue[1];
                    i++;
                    oSendBuf[i] = iSetValue[2];
                    i++;
                    oSendBuf[i] = iSetValue[3];
                    i++;
                    oSendBuf[i] = iSetValue[4];
                    i++;
                    oSendBuf[i] = iSetValue[5];
                    i++;
                    oSendBuf[i] = TKChannelNum;
                    i++;

                    blnRet = true;
                }
                else
                {
                    oErrorCode = 21;//"参数不足";
                }
            }
            catch (Exception ex)
            {
                oErrorCode = 100;// 内部异常";
                oErrorMsg = ex.Message;
            }
            finally
            {
            }
            return blnRet;
        }


        /// <summary>
        /// 读取开始间隔诊断命令（A5）
        /// 启动通道，通道数目指示
        /// </summary>
        /// <param name="TKchannelcount">通道数目</param>
        /// <param name="oSendBuf">发送到采样板数据包</param>
        /// <returns></returns>
        public bool MakeFrame_cmd_touch_keydiagnosis_start(byte TKchannelcount, out byte[] oSendBuf)
        {
            // Only the count in byte 2 follows the command; bytes 3..33 stay zero.
            bool blnRet = false;

            int iLen = 0x22;//34
            oSendBuf = null;
            byte cmdBuf = (byte)Cmd_touch_keydiagnosis_start;

            try
            {
                //发送缓存区域分配
                oSendBuf = new byte[iLen];
                ZeroMemo(oSendBuf);
                oSendBuf[0] = 0x00;//没有用
                oSendBuf[1] = cmdBuf;//命令
                oSendBuf[2] = (byte)TKchannelcount;//第几个

                blnRet = true;
            }
            catch { }
            return blnRet;
        }

        /// <summary>
        /// 读取间隔诊断结果命令（A6）
        /// </summary>
        /// <param name="oSendBuf">发送到采样板数据包</param>
        /// <returns></returns>
        public bool MakeFrame_cmd_touch_keydiagnosis_read(out byte[] oSendBuf)
        {
            // This A6 frame holds only the command. An A6 reply matches no case in
            // Cmd_Back_Analysis, which then returns false.
            bool blnRet = false;

            int iLen = 0x22;//34
            oSendBuf = null;

            byte cmdBuf = (byte)Cmd_touch_keydiagnosis_read;//命令

            try
            {
                //发送缓存区域分配
                oSendBuf = new byte[iLen];
                ZeroMemo(oSendBuf);
                oSendBuf[0] = 0x00;//没有用
                oSendBuf[1] = cmdBuf;//命令

                blnRet = true;
            }
            catch { }
            return blnRet;
        }

        /// <summary>
        /// 结束间隔诊断命令（A7）
        /// </summary>
        /// <param name="oSendBuf">发送到采样板数据包</param>
        public bool MakeFrame_cmd_touch_keydiagnosis_stop(out byte[] oSendBuf)
        {
            // This A7 frame holds only the command and is acknowledged through the shared
            // 0x55/0xAA case of Cmd_Back_Analysis.
            bool blnRet = false;

            int iLen = 0x22;//34
            oSendBuf = null;

            byte cmdBuf = (byte)Cmd_touch_keydiagnosis_stop;//命令

            try
            {
                //发送缓存区域分配
                oSendBuf = new byte[iLen];
                ZeroMemo(oSendBuf);
                oSendBuf[0] = 0x00;//没有用
                oSendBuf[1] = cmdBuf;//命令          

                blnRet = true;
            }
            catch { }
            return blnRet;
        }


        #endregion

        #region 版本类函数打包
        /// <summary>
        /// 读取电池开发板任务版本帧
        /// </summary>
        public bool MakeFrame_cmd_ARM_Version(out byte[] oSendBuf)
        {
            // The command byte here is the literal 0x23, which has no named constant and no case
            // in Cmd_Back_Analysis, so passing its reply there returns false.
            bool blnRet = false;

            int iLen = 0x22;//34
            oSendBuf = null;
            byte cmdBuf = 0x23;

            try
            {
                //发送缓存区域分配
                oSendBuf = new byte[iLen];
                ZeroMemo(oSendBuf);
                oSendBuf[0] = 0x00;//没有用
                oSendBuf[1] = cmdBuf;//命令

                blnRet = true;
            }
            catch { }
            return blnRet;
        }

        /// <summary>
        /// Clears the array in place, and a null array would throw. Every builder here calls it
        /// straight after allocating a new buffer, so it never receives null from them.
        /// </summary>
        public void ZeroMemo(byte[] Bbuf)
        {
            for (int i = 0; i < Bbuf.Length; i++)
            {
                Bbuf[i] = 0;
            }
        }

        /// <summary>
        /// 读取油量液位模块ARM任务版本帧
        /// </summary>
        public bool MakeFrame_cmd_FigARM_Version(out byte[] oSendBuf)
        {
            // Built the same way as the 0x23 version frame, but with the literal command byte
            // 0x85.
            bool blnRet = false;

            int iLen = 0x22;//34
            oSendBuf = null;
            byte cmdBuf = 0x85;

            try
            {
                //发送缓存区域分配
                oSendBuf = new byte[iLen];
                ZeroMemo(oSendBuf);
                oSendBuf[0] = 0x00;//没有用
                oSendBuf[1] = cmdBuf;//命令

                blnRet = true;
            }
            catch { }
            return blnRet;
        }

        #endregion

        #region =====2021改版命令=====
        /// <summary>
        /// 读取按键采样命令（AD）
        /// </summary>
        public bool MakeFrame_cmd_touch_keystatus_read(out byte[] oSendBuf)
        {
            // Byte 2 takes the current Seq and byte 3 is fixed at 0x01. Seq advances only after
            // both bytes are written, so the frame carries the value from before the increment.
            // Example: with Seq at 0xFF the frame carries FF and Seq becomes 0.
            bool blnRet = false;

            int iLen = 0x22;//34
            oSendBuf = null;
            //增加了Seq,Seq范围为0x0~0xff
            byte cmdBuf = (byte)Cmd_touch_keystatus_read;//命令

            try
            {
                //发送缓存区域分配
                oSendBuf = new byte[iLen];
                ZeroMemo(oSendBuf);
                oSendBuf[0] = 0x00;//没有用
                oSendBuf[1] = cmdBuf;//命令  
                oSendBuf[2] = Seq;
                oSendBuf[3] = 0x01;
                // The explicit wrap keeps the counter cycling without depending on overflow
                // behaviour, since incrementing a byte at 0xFF in a checked context would throw.
                if (Seq == 0xFF)
                    Seq = 0;
                else
                    Seq++;

                blnRet = true;
            }
            catch { }
            return blnRet;
        }

        public bool MakeFrame_cmd_touch_keystatus_readEx(out byte[] oSendBuf, byte groupno = 0)
        {
            // This overload writes command A4 rather than AD. It puts groupno in bytes 2 and 8 and
            // zeros in bytes 3..7, which fits the A4 setting layout. It neither reads nor advances
            // Seq, and its catch turns any exception into a false result.
            bool blnRet = false;

            oSendBuf = null;
            byte cmdBuf = (byte)Cmd_touch_keydiagnosis_setting;
            int iLen = 0x22;//34       
            int i = 0;

            try
            {

                oSendBuf = new byte[iLen];
                oSendBuf[0] = 0;
                i = 1;

                oSendBuf[i] = cmdBuf;//1
                i++;
                oSendBuf[i] = groupno;
                i++;
                oSendBuf[i] = 0;
                i++;
                oSendBuf[i] = 0;
                i++;
                oSendBuf[i] = 0;
                i++;
                oSendBuf[i] = 0;
                i++;
                oSendBuf[i] = 0;
                i++;
                oSendBuf[i] = groupno;
                i++;
                blnRet = true;

            }
            catch (Exception )
            {
            }
            finally
            {
            }
            return blnRet;
        }

        public bool MakeFrame_cmd_touch_keystatus_readEx(out byte[] oSendBuf,byte type, byte groupno = 0, UInt16 voltage = 0)
        {
            // This overload writes command A0 with FF FF in bytes 2-3, zeros in bytes 4-5, type in
            // byte 6, groupno in byte 7 and voltage in bytes 28-29 in host byte order. Example:
            // voltage 3300 (0x0CE4) on a little-endian host gives E4 0C. A call with only one byte
            // argument binds to the other overload, because that one needs no default values. Seq
            // advances here as in the other 2021 builders.
            bool blnRet = false;

            int iLen = 0x22;//34
            oSendBuf = null;
            //增加了Seq,Seq范围为0x0~0xff
            byte cmdBuf = (byte)Cmd_touch_setting;//命令

            try
            {
                //发送缓存区域分配
                oSendBuf = new byte[iLen];
                ZeroMemo(oSendBuf);
                oSendBuf[0] = 0x00;//没有用
                oSendBuf[1] = cmdBuf;//命令
                oSendBuf[2] = 0xFF;
                oSendBuf[3] = 0xFF;
                oSendBuf[4] = 0x00;
                oSendBuf[5] = 0x00;
                oSendBuf[6] = type;
                oSendBuf[7] = groupno;
                byte[] b = new byte[2];
                b = BitConverter.GetBytes(voltage);
                oSendBuf[28] = b[0];
                oSendBuf[29] = b[1];
                if (Seq == 0xFF)
                    Seq = 0;
                else
                    Seq++;
                
                blnRet = true;
            }
            catch { }
            return blnRet;
        }

        /// <summary>
        /// 下发按键start（AB）
        /// </summary>
        public bool MakeFrame_cmd_touch_keystatus_Start(int type, out byte[] oSendBuf)
        {
            // Byte 3 combines the operation and the type. The low nibble is 1 for start, 3 for
            // stop and 2 for set. The high nibble is 0 for type 2, 1 for type 1 and 2 for any
            // other value. Example: type 1 with Seq 0x07 gives 00 AB 07 11, and Seq becomes 0x08.
            bool blnRet = false;

            int iLen = 0x22;//34
            oSendBuf = null;
            //增加了Seq,Seq范围为0x0~0xff
            byte cmdBuf = (byte)Cmd_touch_keystatus_cmd;//命令

            try
            {
                //发送缓存区域分配
                oSendBuf = new byte[iLen];
                ZeroMemo(oSendBuf);
                oSendBuf[0] = 0x00;//没有用
                oSendBuf[1] = cmdBuf;//命令  
                oSendBuf[2] = Seq;
                if(2 == type)
                    oSendBuf[3] = 0x01;
                else if(1 == type)
                    oSendBuf[3] = 0x11;
                else
                    oSendBuf[3] = 0x21;
                if (Seq == 0xFF)
                    Seq = 0;
                else
                    Seq++;

                blnRet = true;
            }
            catch { }
            return blnRet;
        }

        /// <summary>
        /// 下发按键stop（AB）
        /// </summary>
        public bool MakeFrame_cmd_touch_keystatus_Stop(int type, out byte[] oSendBuf)
        {
            // This is the stop counterpart of the start frame: byte 3 is 0x03 for type 2, 0x13 for
            // type 1 and 0x23 for anything else.
            bool blnRet = false;

            int iLen = 0x22;//34
            oSendBuf = null;
            //增加了Seq,Seq范围为0x0~0xff
            byte cmdBuf = (byte)Cmd_touch_keystatus_cmd;//命令

            try
            {
                //发送缓存区域分配
                oSendBuf = new byte[iLen];
                ZeroMemo(oSendBuf);
                oSendBuf[0] = 0x00;//没有用
                oSendBuf[1] = cmdBuf;//命令  
                oSendBuf[2] = Seq;
                if (2 == type)
                    oSendBuf[3] = 0x03;
                else if (1 == type)
                    oSendBuf[3] = 0x13;
                else
                    oSendBuf[3] = 0x23;
                if (Seq == 0xFF)
                    Seq = 0;
                else
                    Seq++;

                blnRet = true;
            }
            catch { }
            return blnRet;
        }

        /// <summary>
        /// 下发按键设置
        /// </summary>
        public bool MakeFrame_cmd_touch_keystatus_set(int type, byte[] iSetValue, byte TKChannelNum, out byte[] oSendBuf)
        {
            // TKChannelNum*2 bytes are copied from iSetValue into bytes 5 on, so at most 14
            // channels fit, ending at index 32. With 15 channels the copy reaches index 34 and
            // throws. iSetValue must hold at least TKChannelNum*2 bytes. On any exception the
            // empty catch returns false before Seq advances, so no sequence number is used.
            bool blnRet = false;

            int iLen = 0x22;//34
            oSendBuf = null;
            //增加了Seq,Seq范围为0x0~0xff
            byte cmdBuf = (byte)Cmd_touch_keystatus_cmd;//命令

            try
            {
                //发送缓存区域分配
                oSendBuf = new byte[iLen];
                ZeroMemo(oSendBuf);
                oSendBuf[0] = 0x00;//没有用
                oSendBuf[1] = cmdBuf;//命令  
                oSendBuf[2] = Seq;
                if (2 == type)
                    oSendBuf[3] = 0x02;
                else if (1 == type)
                    oSendBuf[3] = 0x12;
                else
                    oSendBuf[3] = 0x22;
                oSendBuf[4] = TKChannelNum;
                for (int i = 0; i < TKChannelNum*2; i++)
                {
                    oSendBuf[5+i]= iSetValue[i];
                }
                if (Seq == 0xFF)
                    Seq = 0;
                else
                    Seq++;

                blnRet = true;
            }
            catch { }
            return blnRet;
        }

        /// <summary>
        /// 下发scale设置
        /// </summary>
        public bool MakeFrame_cmd_slider_scale_set(int type, byte[] iSetValue, byte TKChannelNum, byte Scale, out byte[] oSendBuf)
        {
            // Byte 3 is 0x21 for type 0 and 0x11 otherwise; byte 4 is Scale and byte 5 the channel
            // count. One byte per channel follows from byte 6, which leaves room for 28 channels
            // (indices 6..33). More channels, or an iSetValue shorter than TKChannelNum, throw and
            // return false without advancing Seq.
            bool blnRet = false;

            int iLen = 0x22;//34
            oSendBuf = null;
            //增加了Seq,Seq范围为0x0~0xff
            byte cmdBuf = (byte)Cmd_slider_cmd;//命令

            try
            {
                //发送缓存区域分配
                oSendBuf = new byte[iLen];
                ZeroMemo(oSendBuf);
                oSendBuf[0] = 0x00;//没有用
                oSendBuf[1] = cmdBuf;//命令  
                oSendBuf[2] = Seq;
                if (type == 0)
                    oSendBuf[3] = 0x21;
                else
                    oSendBuf[3] = 0x11;
                oSendBuf[4] = Scale;
                oSendBuf[5] = TKChannelNum;
                for (int i = 0; i < TKChannelNum; i++)
                {
                    oSendBuf[5+i+1] = iSetValue[i];
                }
                if (Seq == 0xFF)
                    Seq = 0;
                else
                    Seq++;

                blnRet = true;
            }
            catch { }
            return blnRet;
        }

        /// <summary>
        /// 下发Slider按键读取
        /// </summary>
        public bool MakeFrame_cmd_slider_keystatus_read(int type,out byte[] oSendBuf)
        {
            // Byte 3 is 0x22 for type 0 and 0x12 otherwise, the same low nibble 2 as the key set
            // frame. Its reply is acknowledged through the AC case of Cmd_Back_Analysis, where
            // failure maps to result 31.
            bool blnRet = false;

            int iLen = 0x22;//34
            oSendBuf = null;
            //增加了Seq,Seq范围为0x0~0xff
            byte cmdBuf = (byte)Cmd_slider_cmd;//命令

            try
            {
                //发送缓存区域分配
                oSendBuf = new byte[iLen];
                ZeroMemo(oSendBuf);
                oSendBuf[0] = 0x00;//没有用
                oSendBuf[1] = cmdBuf;//命令  
                oSendBuf[2] = Seq;
                if (type == 0)
                    oSendBuf[3] = 0x22;
                else
                    oSendBuf[3] = 0x12;
                if (Seq == 0xFF)
                    Seq = 0;
                else
                    Seq++;

                blnRet = true;
            }
            catch { }
            return blnRet;
        }
        #endregion
    }
}
