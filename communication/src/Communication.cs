/*
 * Wraps one USB HID device, picked by a vendor/product substring, as a command-and-reply channel.
 * Open subscribes to the device's DataReceived and DeviceRemoved events. The DataReceived handler
 * copies each incoming report into one shared buffer under LockObj and raises isNewRecive. The
 * SendAndRecive overloads clear that flag, write a command, and poll about every millisecond until
 * DoReceive hands over the buffer or the timeout passes. A static Mutex serializes SendAndRecive
 * calls across all instances, while Send and DoReceive do not take it.
 */
using System;
using System.Linq;
using System.Threading;

namespace communication
{
    public class communication
    {
        public communication()
        {
            // LockObj guards bReciveBuf between the event handler, which fills it, and DoReceive,
            // which copies it out.
            LockObj = new object();
        }

        private object LockObj;
        /// <summary>
        /// Written only by the DataReceived handler, as the age of the last buffered report on each
        /// pass of its wait loop.
        /// </summary>
        private TimeSpan TimeSpn;
        public bool IsOpen
        {
            get { return isOpen;}
            set { isOpen = value; }
        }
        /// <summary>
        /// Stays null until Open runs, and Close sets it back to null; while it is null, Send and
        /// the first two SendAndRecive overloads return ErrorCode 2.
        /// </summary>
        private USBHIDControl.USBHID MyUsbHID = null;
        /// <summary>
        /// Holds only the latest report: a new report replaces it instead of appending, and
        /// DoReceive sets it to null after copying.
        /// </summary>
        private byte[] bReciveBuf = null;
        /// <summary>
        /// Handshake flag. The handler sets it once a report is stored; Send, SendAndRecive and
        /// DoReceive clear it, the first two before writing and DoReceive after taking the buffer.
        /// </summary>
        private bool isNewRecive = false;
        private bool isOpen = false;
        /// <summary>
        /// Time the last report was stored; the handler uses it to hold off overwriting a report
        /// nobody has read yet.
        /// </summary>
        private DateTime PutinTime = DateTime.Now;
        private bool DoWrite = false;

 
        /// <summary>
        /// 打开一个USB
        /// </summary>
        /// <param name="ErrorCode">错误码</param>
        /// <param name="ErrorMsg">错误信息</param>
        /// <returns>true:成功 false:失败</returns>
        public bool Open(out int ErrorCode, out string ErrorMsg)
        {
            ErrorCode = 0;
            ErrorMsg = "";
            bool isSuccess = false;
            try
            {

                // Each call creates a fresh USBHID and scans its device list.
                MyUsbHID = new USBHIDControl.USBHID();
                bool IsFind = false;
                string strTemp = "";
                //查找USBHID
                foreach (string item in MyUsbHID.GetDeviceList())
                {
                    // Takes the first device in list order whose path contains the substring.
                    if (item.Contains("vid_0483&pid_5750"))
                    {
                        IsFind = true;
                        strTemp = item;
                        break;
                    }
                }
                // Error codes here: 1 means no matching device, 2 means the open call failed, and
                // 100 means an exception whose message goes to ErrorMsg.
                if (!IsFind)
                {
                    ErrorCode = 1;
                    return isSuccess;
                }
                //打开USBHID

                if (MyUsbHID.OpenUSBHid(strTemp))
                {
                    isOpen = true;
                    // The handlers are attached only after the device opened, so no reports are
                    // buffered before Open returns true.
                    MyUsbHID.DataReceived += MyUsbHID_DataReceived;
                    MyUsbHID.DeviceRemoved += MyUsbHID_DeviceRemoved;
                    isSuccess = true;
                }
                else
                {
                    ErrorCode = 2;
                }

            }
            catch (Exception exp)
            {
                ErrorCode = 100;
                ErrorMsg = exp.Message;
            }
            finally { }
            return isSuccess;
        }

        private void MyUsbHID_DeviceRemoved(object sender, EventArgs e)
        {
            // Only the flag changes; MyUsbHID keeps its reference until Close.
            isOpen = false;
        }

        private void MyUsbHID_DataReceived(object sender, EventArgs e)
        {
            try
            {

                // If e is not a report, the cast throws, the outer catch swallows it and the
                // report is dropped.
                USBHIDControl.report outv = (USBHIDControl.report)e;
                while (true)
                {
                    // Recomputed on every pass, because the loop can spin while an earlier report
                    // is still unread.
                    TimeSpn = DateTime.Now - PutinTime;
                    DoWrite = false;
                    if (isNewRecive)
                    {
                        // While an unread report's elapsed Milliseconds value is under 100, the
                        // handler waits in 1 ms steps, giving a poller that window to take the
                        // reply before it is replaced.
                        if (TimeSpn.Milliseconds < 100)
                        {
                            Thread.Sleep(1);
                            continue;
                        }
                        DoWrite = true;
                    }
                    else
                    {
                        DoWrite = true;
                    }
                    if (DoWrite)
                    {
                        lock(LockObj)
                        {
                            try
                            {
                                // Copies into a new array so the shared buffer does not alias the
                                // report's own array.
                                bReciveBuf = new byte[outv.reportBuff.Length];
                                Array.Copy(outv.reportBuff, 0, bReciveBuf, 0, outv.reportBuff.Length);
                            }
                            catch { }
                            finally
                            {
                                // The flag and timestamp are set in finally, so they are raised
                                // even if the copy throws.
                                PutinTime = DateTime.Now;
                                isNewRecive = true;
                            }
                        }
                        break;
                    }
            }
        }
            catch { }
        }
        
        /// <summary>
        /// 关闭USB连接
        /// </summary>
        /// <returns>true:成功 false:失败</returns>
        public bool Close()
        {
            // Returns false when no device was opened or CloseDevice throws; MyUsbHID is cleared
            // in finally either way, but isOpen stays true if CloseDevice throws.
            bool isSuccess = false;
            if (MyUsbHID != null)
            {
                try
                {
                    MyUsbHID.CloseDevice();
                    isOpen = false;
                    isSuccess = true;
                }
                catch
                {
                }
                finally
                {
                    MyUsbHID = null;
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// 发送USB命令 不需要回复
        /// </summary>
        /// <param name="SendBuf">发送命令</param>
        /// <param name="ErrorCode">错误码</param>
        /// <param name="ErrorMsg">错误信息</param>
        /// <returns>true:成功 false:失败</returns>
        public bool Send(byte[] SendBuf, out int ErrorCode, out string ErrorMsg)
        {
            ErrorCode = 0;
            ErrorMsg = "";
            if (MyUsbHID == null)
            {
                ErrorCode = 2;
                return false;
            }
            // Clears the flag so a report that arrived before this command is not taken as its
            // reply.
            isNewRecive = false;
            if (MyUsbHID.WriteUSBHID(SendBuf, ref ErrorMsg))
            {
                return true;
            }
            else
            {
                ErrorCode = 100;
                return false;
            }
        }

        /// <summary>
        /// Static, so one lock covers every instance; each return path of the SendAndRecive
        /// overloads releases it exactly once.
        /// </summary>
        private static Mutex mutex = new Mutex();

        /// <summary>
        /// 发送并等待返回  适用于返回数据量小于64位时
        /// </summary>
        /// <param name="SendBuf">发送命令</param>
        /// <param name="DelayTimeSeconds">设置超时时间 double类型 适用于小于1秒时</param>
        /// <param name="ReciveBuf">返回帧</param>
        /// <param name="ErrorCode">错误码</param>
        /// <param name="ErrorMsg">错误信息</param>
        /// <returns>true:成功  false:失败</returns>
        public bool SendAndRecive(byte[] SendBuf, double DelayTimeSeconds, out byte[] ReciveBuf, out int ErrorCode, out string ErrorMsg)
        {
            // Treats the first report that arrives after the write as the reply, with no check of
            // its contents.
            mutex.WaitOne();
            ErrorCode = 0;
            ErrorMsg = "";
            ReciveBuf = null;
            bool isSucess;
            if (MyUsbHID == null)
            {
                ErrorCode = 2;
                mutex.ReleaseMutex();
                return false;
            }
            isNewRecive = false;
            isSucess = false;
            // The timeout clock starts before the write, so the write time counts against
            // DelayTimeSeconds.
            DateTime MyTimeOutStar = DateTime.Now;
           
            if (MyUsbHID.WriteUSBHID(SendBuf, ref ErrorMsg))
            {
                Thread.Sleep(1);
                while (true)
                {
                    try
                    {
                        if (isNewRecive)
                        {
                            // DoReceive returns true whenever the flag is still set, so ReciveBuf
                            // can be null if the copy inside it failed.
                            isSucess = DoReceive(out ReciveBuf);
                            break;
                        }
                    }
                    catch { }
                    // Checked after each poll. With DelayTimeSeconds 0.5 the loop gives up on the
                    // first check past 0.5 s and returns false with ErrorCode 32.
                    if ((DateTime.Now - MyTimeOutStar).TotalSeconds > DelayTimeSeconds)
                    {
                         ErrorCode = 32;
                         break;
                     }
                     Thread.Sleep(1);
                }
                if (isSucess)
                {
                    mutex.ReleaseMutex();
                    return true;
                }
                else
                {
                    mutex.ReleaseMutex();
                    return false;
                }
                
            }
            else
            {
                ErrorCode = 100;
                mutex.ReleaseMutex();
                return false;
            }
            
        }

        /// <summary>
        /// 发送并等待返回  适用于返回数据量小于64位时
        /// </summary>
        /// <param name="SendBuf">发送命令</param>
        /// <param name="DelayTimeSeconds">设置超时时间 double类型 适用于小于1秒时</param>
        /// <param name="ReciveBuf">返回帧</param>
        /// <param name="ErrorCode">错误码</param>
        /// <param name="ErrorMsg">错误信息</param>
        /// <returns>true:成功  false:失败</returns>
        public bool SendAndRecive(byte[] SendBuf, int DelayTimeSeconds, out byte[] ReciveBuf, out int ErrorCode, out string ErrorMsg)
        {
            // Same as the double overload, but the timeout is whole seconds; 0 gives up on the
            // first check where any time has passed.
            mutex.WaitOne();
            ErrorCode = 0;
            ErrorMsg = "";
            ReciveBuf = null;
            bool isSucess;
            if (MyUsbHID == null)
            {
                ErrorCode = 2;
                mutex.ReleaseMutex();
                return false;
            }
            isNewRecive = false;
            isSucess = false;
            DateTime MyTimeOutStar = DateTime.Now;

            if (MyUsbHID.WriteUSBHID(SendBuf, ref ErrorMsg))
            {
                Thread.Sleep(1);
                while (true)
                {
                    try
                    {
                        if (isNewRecive)
                        {
                            isSucess = DoReceive(out ReciveBuf);
                            break;
                        }
                    }
                    catch { }
                    if ((DateTime.Now - MyTimeOutStar).TotalSeconds > DelayTimeSeconds)
                    {
                         ErrorCode = 32;
                         break;
                     }
                     Thread.Sleep(1);
                }
                if (isSucess)
                {
                    mutex.ReleaseMutex();
                    return true;
                }
                else
                {
                    mutex.ReleaseMutex();
                    return false;
                }

            }
            else
            {
                ErrorCode = 100;
                mutex.ReleaseMutex();
                return false;
            }

        }

        /// <summary>
        /// 发送并等待返回 适用于返回数据量大于64位时
        /// </summary>
        /// <param name="SendBuf">发送命令</param>
        /// <param name="DelayTimeSeconds">设置超时时间</param>
        /// <param name="TKchannelount">返回通道数量</param>
        /// <param name="bCmd">与返回帧中bCmd对应 用于比较是否为想要的返回帧</param>
        /// <param name="MyReciveBuf">返回帧</param>
        /// <param name="MyReciveLen">返回帧长</param>
        /// <param name="ErrorCode">错误码</param>
        /// <param name="ErrorMsg">错误信息</param>
        /// <returns>true:成功 false:失败</returns>
        public bool SendAndRecive(byte[] SendBuf,int DelayTimeSeconds, byte TKchannelount, byte bCmd, out byte[] MyReciveBuf, out int MyReciveLen, out int ErrorCode, out string ErrorMsg)
        {
            // Gathers a multi-frame reply: channels come 6 per frame at 5 bytes each, so a full
            // frame adds 30 bytes after its command byte.
            mutex.WaitOne();
            //初始化返回值
            ErrorCode = 0;
            ErrorMsg = "";
            byte[] ReceiveBuf;
            int frameCount=1;
            int lastFrameChannels=6;
            int framesRead = 0;
            MyReciveLen = 0;
            // Fixed 1024-byte output; only the first MyReciveLen bytes hold data.
            MyReciveBuf = new byte[1024];
            bool result = false;
            try
            {
                if (MyUsbHID == null)
                {
                    ErrorCode = 2;
                    result = false;
                }
                // With 7 channels this gives 2 frames and lastFrameChannels 1, so 35 bytes in all.
                // With 6 it gives 1 frame of 30 bytes, and with 0 it gives 1 frame that copies
                // nothing.
                if (TKchannelount > 6)
                {
                    if (TKchannelount % 6 == 0)
                    {
                        frameCount = TKchannelount / 6;
                        lastFrameChannels = 6;
                    }
                    else
                    {
                        frameCount = TKchannelount / 6 + 1;
                        lastFrameChannels = TKchannelount % 6;
                    }
                }
                else
                {
                    frameCount = 1;
                    lastFrameChannels = TKchannelount;
                }
                // Cleared before the write so a stale report is not counted as the first frame.
                isNewRecive = false;
                //记录发送命令时间
                DateTime MyTimeOutStar = DateTime.Now;
                if (MyUsbHID.WriteUSBHID(SendBuf, ref ErrorMsg))
                {
                    Thread.Sleep(1);
                    while (true)
                    {
                        try
                        {
                            if (isNewRecive)
                            {
                                // Byte 0 of every frame must equal bCmd, otherwise the call stops
                                // with ErrorCode 33; the payload starts at byte 1.
                                if (DoReceive(out ReceiveBuf))
                                {
                                    //判断命令是否一致
                                    if (ReceiveBuf[0] != bCmd)
                                    {
                                        ErrorCode = 33;
                                        result = false;
                                        break;
                                    }

                                    framesRead++;
                                    // The last frame carries only lastFrameChannels channels. For 14
                                    // channels that is 3 frames with lastFrameChannels 2, giving 30 + 30
                                    // + 10 = 70 bytes. For 12 channels it is 2 frames with
                                    // lastFrameChannels 6, giving 60 bytes.
                                    if (framesRead == frameCount)
                                    {
                                        Array.Copy(ReceiveBuf, 1, MyReciveBuf, MyReciveLen, lastFrameChannels * 5);
                                        MyReciveLen += lastFrameChannels * 5;
                                        result = true;
                                        break;
                                    }
                                    else
                                    {
                                        Array.Copy(ReceiveBuf,1,MyReciveBuf,MyReciveLen,30);
                                        MyReciveLen += 30;
                                        // The timeout restarts after each non-final frame, so
                                        // DelayTimeSeconds limits the gap between frames, not the
                                        // whole transfer.
                                        MyTimeOutStar = DateTime.Now; 
                                    }
                                }
                            }
                        }
                        catch (Exception e) 
                        {
                            // An exception here, such as a frame too short for the copy, ends the
                            // call with ErrorCode 100 and its message.
                            ErrorMsg = e.Message;
                            ErrorCode = 100;
                            result = false;
                            break;
                        }
                        if ((DateTime.Now - MyTimeOutStar).TotalSeconds > DelayTimeSeconds)
                        {
                            ErrorCode = 32;
                            result = false;
                            break;
                        }
                        Thread.Sleep(1);
                    }
                }
                else
                {
                    ErrorCode = 100;
                    result =  false;
                }
            }
            catch (Exception e)
            {

            }
            finally
            {
                
            }
            // One release after the try covers every path, including write failure and exceptions
            // caught above.
            mutex.ReleaseMutex();
            return result;
        }

        /// <summary>
        /// 获取接收数据函数
        /// </summary>
        /// <param name="ReciveBuf">接收数据</param>
        /// <returns>true:成功 false:失败</returns>
        public bool DoReceive(out byte[] ReciveBuf)
        {
            // Returns true whenever the flag was set, even if the copy failed and ReciveBuf is
            // left null. Clearing the flag and buffer ensures each report is handed out once.
            bool isSucess = false;
            ReciveBuf = null;
            // The flag is read outside the lock, so the handler may replace the buffer between
            // this check and taking LockObj; the copy then takes the newer report.
            if (isNewRecive)
            {
                lock (LockObj)
                {
                    try
                    {
                        ReciveBuf = new byte[bReciveBuf.Length];
                        Array.Copy(bReciveBuf, 0, ReciveBuf, 0, bReciveBuf.Length);
                    }
                    catch { }
                    finally
                    {
                        isNewRecive = false;
                        bReciveBuf = null;
                    }
                }
                isSucess = true;
            }
            return isSucess;
        }
    }
}
