/*
 * Wraps a command set for a touch controller reached over USB HID. Each public method opens the
 * device on demand and caps the reply wait at 10 seconds. It then asks the Protocol object for a
 * request frame, hands that frame to the communication object for one send-and-receive exchange,
 * and judges the reply. Most methods pass the reply to Cmd_Back_Analysis and succeed only when the
 * echoed command byte matches an expected constant and the policy is 0. The read and version
 * methods copy or check raw reply bytes themselves. Both helper objects and the ErrorCode/ErrorMsg
 * pair are shared by every call, and the device stays open between commands until
 * CloseCommunication is called.
 */
using ProtocolAnalysis;
using USBHIDControl;

namespace communication
{
    /// <summary>
    /// Every call on one instance uses the same Protocol object, the same device connection and the
    /// same error fields, and nothing here locks them, so callers issuing commands from several
    /// threads share all of that state.
    /// </summary>
    public class CommunicationBusiness
    {

        /// <summary>
        /// Command codes as they appear in the reply's command byte. Each acknowledgement check
        /// compares the orderMask from Cmd_Back_Analysis, or the first raw reply byte, against one
        /// of these to confirm the board answered the request just sent.
        /// </summary>
        public const int Cmd_touch_setting = 0xA0;
        public const int Cmd_touch_singlechannel_start = 0xA1;
        public const int Cmd_touch_singlechannel_read = 0xA2;
        public const int Cmd_touch_singlechannel_stop = 0xA3;

        public const int Cmd_touch_keydiagnosis_setting = 0xA4;
        public const int Cmd_touch_keydiagnosis_start = 0xA5;
        public const int Cmd_touch_keydiagnosis_read = 0xA6;
        public const int Cmd_touch_keydiagnosis_stop = 0xA7;

        public const int Cmd_touch_AjustParameter = 0xA8;
        public const int Cmd_touch_AjustParameterStatus = 0xA9;
        public const int Cmd_touch_AjustParameterResult = 0xAA;

        /// <summary>
        /// Shared by the key-status start and stop requests: both accept a reply echoing this code,
        /// so the reply alone does not show which of the two was acknowledged.
        /// </summary>
        public const int Cmd_touch_keystatus_cmd = 0xAB;
        public const int Cmd_slider_cmd = 0xAC;

        public const int Cmd_touch_keystatus_read = 0xAD;


        /// <summary>
        /// RST_FAIL has the same value, 0xAA, as Cmd_touch_AjustParameterResult, so a byte with
        /// that value can only be read correctly by knowing which field it came from.
        /// </summary>
        public const int RST_SUCCESS = 0x55;
        public const int RST_FAIL = 0xAA;


        /// <summary>
        /// Set only by OpenUsbDev when opening the device fails. Every public method copies this
        /// pair into its own out parameters in that case. The pair keeps the last open failure
        /// until a later open attempt overwrites it.
        /// </summary>
        int ErrorCode = 0;
        string ErrorMsg = "";
        /// <summary>
        /// Builds request frames and parses replies. One instance serves every call, and the Icha
        /// overload of cmd_touch_singlechannel_stop reads a member from it right after
        /// Cmd_Back_Analysis returns.
        /// </summary>
        Protocol ProtocolObj;
        /// <summary>
        /// Transport for the USB link; opened lazily by OpenUsbDev and left open across calls.
        /// </summary>
        communication communicationObj;

        /// <summary>
        /// Creates the framing and transport objects without touching the device; the first command
        /// opens it.
        /// </summary>
        public CommunicationBusiness()
        {
            ProtocolObj = new Protocol();
            communicationObj = new communication();
        }

      

        /// <summary>
        /// Returns true at once when the link is already open, so every command can call it without
        /// checking first. On a failed open the reason goes into the ErrorCode and ErrorMsg fields
        /// rather than into out parameters, which is why callers copy those fields afterwards.
        /// </summary>
        private bool OpenUsbDev()
        {
            if (!communicationObj.IsOpen)
            {
                return communicationObj.Open(out ErrorCode,out ErrorMsg);
            }
            return true;
        }

        /// <summary>
        /// Mirror of OpenUsbDev: closing a link that is already closed counts as success, so
        /// repeated closes return true.
        /// </summary>
        private bool CloseUsbDev()
        {
            if (communicationObj.IsOpen)
            {
                return communicationObj.Close();
            }
            return true;
        }

        /// <summary>
        /// The only public way to release the device; any later command reopens it through
        /// OpenUsbDev.
        /// </summary>
        public bool CloseCommunication()
        {
            return CloseUsbDev();
        }

        #region New FW
        /// <summary>
        /// Sends the ushort settings in one setting frame and succeeds only when the reply echoes
        /// 0xA0 with policy 0. Policy 1 becomes error code 99. Any other mismatch returns false
        /// with whatever code Cmd_Back_Analysis left, which may be 0.
        /// </summary>
        public bool cmd_touch_setting(ushort[] iSetValue, int DelayTimeSeconds, out int oErrorCode, out string oErrorMsg)
        {
            // Cleared first so every early return leaves defined values in the out parameters.
            oErrorCode = 0;
            oErrorMsg = "";
            //打开usb
            if (OpenUsbDev() == false)
            {
                // The open failure is held in fields, so it is copied here; no frame is built when
                // the device cannot be opened.
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            // Caps the wait at 10 seconds: 25 becomes 10, while 0 or negative values pass through
            // unchanged to SendAndRecive.
            if (DelayTimeSeconds > 10)
            {
                DelayTimeSeconds = 10;
            }

            byte[] bSendBuf = null;
            // The frame builder can reject the settings; its code and message are returned
            // unchanged and nothing is sent.
            if (ProtocolObj.MakeFrame_Cmd_Touch_setting(iSetValue, out bSendBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte[] bReciveBuf = null;
            
            // One exchange per call: the request goes out and one reply comes back within
            // DelayTimeSeconds. Transport errors arrive through the same out parameters.
            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte orderMask = 0x00;
            int Cmd_back_policy = -1;
            // Splits the reply into the echoed command byte and a policy value; a reply that
            // cannot be parsed ends the call here.
            if (ProtocolObj.Cmd_Back_Analysis(bReciveBuf, out orderMask, out Cmd_back_policy, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            // Both conditions are needed: policy 0 with a different echoed command means the reply
            // belongs to another request, so it is not taken as success.
            if (orderMask == Cmd_touch_setting && Cmd_back_policy == 0)
            {
                return true;
            }

            if(Cmd_back_policy == 1)
            {
                // 99 marks a policy-1 reply; oErrorMsg keeps whatever Cmd_Back_Analysis wrote.
                oErrorCode = 99;
            }

            return false;
        }

        /// <summary>
        /// Same exchange as cmd_touch_setting, but with a byte payload framed by
        /// MakeFrame_Cmd_Touch_AjustParameter. Success needs echo 0xA8 with policy 0, and policy 1
        /// again maps to 99.
        /// </summary>
        public bool cmd_touch_Ajustparameter(byte[] iSetValue, int DelayTimeSeconds, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";
            //打开usb
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10)
            {
                DelayTimeSeconds = 10;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_Cmd_Touch_AjustParameter(iSetValue, out bSendBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte[] bReciveBuf = null;

            // The capped wait applies to this single exchange only; there is no retry if the reply
            // is late.
            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte orderMask = 0x00;
            int Cmd_back_policy = -1;
            if (ProtocolObj.Cmd_Back_Analysis(bReciveBuf, out orderMask, out Cmd_back_policy, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            if (orderMask == Cmd_touch_AjustParameter && Cmd_back_policy == 0)
            {
                return true;
            }

            if (Cmd_back_policy == 1)
            {
                oErrorCode = 99;
            }

            return false;
        }
        /// <summary>
        /// Polls the adjustment status; success needs echo 0xA9 with policy 0. Unlike the other
        /// acknowledgement checks, this method maps policy 2 to code 2 with a fixed Chinese message
        /// about the connection, and returns 99 on policy 1 straight away.
        /// </summary>
        public bool cmd_touch_AjustParameter_ReadStatus(int DelayTimeSeconds, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";
            //打开usb
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10)
            {
                DelayTimeSeconds = 10;
            }

            byte[] bSendBuf = null;
            // This builder takes no error outputs, so when it fails oErrorCode stays 0 and
            // oErrorMsg stays empty.
            if (ProtocolObj.MakeFrame_cmd_touch_AjustParameter_ReadStatus(out bSendBuf) == false)
            {
                return false;
            }

            byte[] bReciveBuf = null;

            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte orderMask = 0x00;
            int Cmd_back_policy = -1;
            if (ProtocolObj.Cmd_Back_Analysis(bReciveBuf, out orderMask, out Cmd_back_policy, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            if (orderMask == Cmd_touch_AjustParameterStatus && Cmd_back_policy == 0)
            {
                return true;
            }

            // Policy values other than 0, 1 and 2 fall through to false with the analysis code
            // unchanged.
            if (Cmd_back_policy == 1)
            {
                oErrorCode = 99;
                return false;
            }
            else if(Cmd_back_policy == 2)
            {
                // Replaces any message from Cmd_Back_Analysis with this fixed text.
                oErrorMsg = "通讯错误，请检查连线！";
                oErrorCode = 2;
            }

            return false;
        }
        
        /// <summary>
        /// Fetches the adjustment result block. It uses the SendAndRecive overload that also takes
        /// the channel count and an expected command byte, and that overload returns a buffer plus
        /// a valid length. This method never runs Cmd_Back_Analysis and never checks the reply's
        /// command byte itself.
        /// </summary>
        public bool cmd_touch_AjustParameterResult(int DelayTimeSeconds, byte TKchannelount,out byte[] bReciveBuf, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";
            bReciveBuf = null;
            //打开usb
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10)
            {
                DelayTimeSeconds = 10;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_touch_AjustParameterResult(out bSendBuf) == false)
            {
                return false;
            }

            byte[] bTmpBuf = null;
            // Passed to the transport as the command byte for this exchange.
            byte orderMask = Cmd_touch_AjustParameterResult;
            int iRecLen = 0;
            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, TKchannelount, orderMask, out bTmpBuf, out iRecLen, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }
            try
            {
                // Trims the transport buffer to the iRecLen valid bytes; for example, iRecLen 12
                // from a 64-byte buffer yields a 12-byte array. A negative iRecLen, or one larger
                // than the buffer, throws, and the catch turns that into code 100.
                bReciveBuf = new byte[iRecLen];
                System.Array.Copy(bTmpBuf, 0, bReciveBuf, 0, iRecLen);
                return true;
            }
            catch (System.Exception MyErr)
            {
                // If the copy throws after allocation, bReciveBuf is left as a zero-filled array
                // rather than null, so callers must go by the false return, not by the buffer.
                oErrorCode = 100;
                oErrorMsg = MyErr.Message;
            }
            finally
            {
                // Only drops the local reference; bReciveBuf already holds its own copy.
                bTmpBuf = null;
            }            
            return false;
        }


        /// <summary>
        /// Starts single-channel monitoring for TKChannelNum with the given settings. The builder
        /// can reject the input with its own code and message. The start is acknowledged by echo
        /// 0xA1 with policy 0.
        /// </summary>
        public bool cmd_touch_singlechannel_start(byte[] iSetValue, byte TKChannelNum, int DelayTimeSeconds, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";

            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10)
            {
                DelayTimeSeconds = 10;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_touch_singlechannel_start(iSetValue, TKChannelNum, out bSendBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte[] bReciveBuf = null;

            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte orderMask = 0x00;
            int Cmd_back_policy = -1;
            if (ProtocolObj.Cmd_Back_Analysis(bReciveBuf, out orderMask, out Cmd_back_policy, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            if (orderMask == Cmd_touch_singlechannel_start && Cmd_back_policy == 0)
            {
                return true;
            }

            if (Cmd_back_policy == 1)
            {
                oErrorCode = 99;
            }

            return false;
        }

        /// <summary>
        /// Reads one baseline/raw-data sample. This method skips Cmd_Back_Analysis and checks the
        /// raw reply itself: exactly 33 bytes with 0xA2 in byte 0. Any other reply returns false
        /// with oErrorCode 0 and an empty message, and both outputs stay 0.
        /// </summary>
        public bool cmd_touch_singlechannel_read(int DelayTimeSeconds, out ushort BaseLine, out ushort Rawdata, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";
            BaseLine = 0;
            Rawdata = 0;
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10)
            {
                DelayTimeSeconds = 10;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_touch_singlechannel_read(out bSendBuf) == false)
            {
                return false;
            }

            byte[] bReciveBuf = null;
            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuf, out oErrorCode, out oErrorMsg) == false)
            {                
                return false;
            }

            //分析返回结果 
            //2字节基线 + 2字节Rawdata
            if (bReciveBuf.Length == 33 && bReciveBuf[0] == (byte)Cmd_touch_singlechannel_read)
            {
                // One 2-byte scratch array serves both fields; this works because each value is
                // decoded before the next copy overwrites it.
                byte[] bBaseline = new byte[2];
                System.Array.Copy(bReciveBuf, 1, bBaseline, 0, 2);
                // BitConverter uses the machine's byte order; on a little-endian host, bytes 0x34
                // and 0x12 at indexes 1 and 2 give BaseLine 0x1234, which is 4660.
                BaseLine = System.BitConverter.ToUInt16(bBaseline, 0);
                // Raw data sits right after the baseline, at indexes 3 and 4; bytes 5 to 32 are
                // ignored.
                System.Array.Copy(bReciveBuf, 3, bBaseline, 0, 2);
                Rawdata = System.BitConverter.ToUInt16(bBaseline, 0);
                return true;
            }

            return false;
        }


        /// <summary>
        /// Stops single-channel monitoring; acknowledged by echo 0xA3 with policy 0. The overload
        /// below sends the same frame but also reports Icha.
        /// </summary>
        public bool cmd_touch_singlechannel_stop(int DelayTimeSeconds, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";
            //打开usb
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10)
            {
                DelayTimeSeconds = 10;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_touch_singlechannel_stop(out bSendBuf) == false)
            {
                return false;
            }

            byte[] bReciveBuf = null;

            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte orderMask = 0x00;
            int Cmd_back_policy = -1;
            if (ProtocolObj.Cmd_Back_Analysis(bReciveBuf, out orderMask, out Cmd_back_policy, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            if (orderMask == Cmd_touch_singlechannel_stop && Cmd_back_policy == 0)
            {
                return true;
            }

            if (Cmd_back_policy == 1)
            {
                oErrorCode = 99;
            }

            return false;
        }




        /// <summary>
        /// Same stop exchange as the overload above, but it also returns Icha, taken from
        /// ProtocolObj once this reply has been analysed.
        /// </summary>
        public bool cmd_touch_singlechannel_stop(int DelayTimeSeconds, out byte Icha, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";
            Icha = 0x00;
            //打开usb
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10)
            {
                DelayTimeSeconds = 10;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_touch_singlechannel_stop(out bSendBuf) == false)
            {
                return false;
            }

            byte[] bReciveBuf = null;

            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte orderMask = 0x00;
            int Cmd_back_policy = -1;
            if (ProtocolObj.Cmd_Back_Analysis(bReciveBuf, out orderMask, out Cmd_back_policy, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }
            // Icha is read whenever the echo matches, even when the policy is not 0, so a failed
            // stop can still report a value; with any other echo it stays 0x00.
            if (orderMask == Cmd_touch_singlechannel_stop)
            {
                Icha = ProtocolObj.Cmd_touch_singlechannel_stop_Add;
            }
            if (orderMask == Cmd_touch_singlechannel_stop && Cmd_back_policy == 0)
            {
                return true;
            }

            if (Cmd_back_policy == 1)
            {
                oErrorCode = 99;
            }

            return false;
        }




        /// <summary>
        /// Configures key diagnosis for TKChannelNum; acknowledged by echo 0xA4 with policy 0. The
        /// group-only overload of cmd_touch_keystatus_read_ex also expects 0xA4, so both are
        /// confirmed by the same command byte.
        /// </summary>
        public bool cmd_touch_keydiagnosis_setting(byte[] iSetValue, byte TKChannelNum, int DelayTimeSeconds, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";

            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10)
            {
                DelayTimeSeconds = 10;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_touch_keydiagnosis_setting(iSetValue, TKChannelNum, out bSendBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte[] bReciveBuf = null;

            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte orderMask = 0x00;
            int Cmd_back_policy = -1;
            if (ProtocolObj.Cmd_Back_Analysis(bReciveBuf, out orderMask, out Cmd_back_policy, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            if (orderMask == Cmd_touch_keydiagnosis_setting && Cmd_back_policy == 0)
            {
                return true;
            }

            if (Cmd_back_policy == 1)
            {
                oErrorCode = 99;
            }

            return false;
        }

        /// <summary>
        /// Starts key diagnosis over TKchannelcount channels. The builder takes only the count and
        /// reports no errors, so a build failure returns false with code 0. The start is
        /// acknowledged by echo 0xA5 with policy 0.
        /// </summary>
        public bool cmd_touch_keydiagnosis_start(byte TKchannelcount, int DelayTimeSeconds, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";

            //打开usb
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10)
            {
                DelayTimeSeconds = 10;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_touch_keydiagnosis_start(TKchannelcount, out bSendBuf) == false)
            {
                return false;
            }

            byte[] bReciveBuf = null;

            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte orderMask = 0x00;
            int Cmd_back_policy = -1;
            if (ProtocolObj.Cmd_Back_Analysis(bReciveBuf, out orderMask, out Cmd_back_policy, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            if (orderMask == Cmd_touch_keydiagnosis_start && Cmd_back_policy == 0)
            {
                return true;
            }

            if (Cmd_back_policy == 1)
            {
                oErrorCode = 99;
            }

            return false;
        }


        /// <summary>
        /// Reads diagnosis data with the same length-returning transport overload and the same
        /// copy-and-trim steps as cmd_touch_AjustParameterResult, using 0xA6 as the command byte.
        /// Failures, including code 100 on a bad length, behave the same way.
        /// </summary>
        public bool cmd_touch_keydiagnosis_read(int DelayTimeSeconds, byte TKchannelount, out byte[] bReciveBuf, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";
            bReciveBuf = null;
            //打开usb
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10)
            {
                DelayTimeSeconds = 10;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_touch_keydiagnosis_read(out bSendBuf) == false)
            {
                return false;
            }

            byte[] bTmpBuf = null;
            byte orderMask = Cmd_touch_keydiagnosis_read;
            int iRecLen = 0;
            // Sends the channel count and 0xA6 along with the frame; iRecLen tells how many
            // leading bytes of bTmpBuf are kept.
            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, TKchannelount, orderMask, out bTmpBuf, out iRecLen, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }
            try
            {
                bReciveBuf = new byte[iRecLen];
                System.Array.Copy(bTmpBuf, 0, bReciveBuf, 0, iRecLen);
                return true;
            }
            catch (System.Exception MyErr)
            {
                oErrorCode = 100;
                oErrorMsg = MyErr.Message;
            }
            finally
            {
                bTmpBuf = null;
            }
            

            return false;
        }

        /// <summary>
        /// Stops key diagnosis; acknowledged by echo 0xA7 with policy 0, with policy 1 mapped to
        /// 99.
        /// </summary>
        public bool cmd_touch_keydiagnosis_stop(int DelayTimeSeconds, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";
            //打开usb
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10)
            {
                DelayTimeSeconds = 10;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_touch_keydiagnosis_stop(out bSendBuf) == false)
            {
                return false;
            }

            byte[] bReciveBuf = null;

            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte orderMask = 0x00;
            int Cmd_back_policy = -1;
            if (ProtocolObj.Cmd_Back_Analysis(bReciveBuf, out orderMask, out Cmd_back_policy, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            if (orderMask == Cmd_touch_keydiagnosis_stop && Cmd_back_policy == 0)
            {
                return true;
            }

            if (Cmd_back_policy == 1)
            {
                oErrorCode = 99;
            }

            return false;
        }

        /// <summary>
        /// Stops key-status reporting of the given type. DelayTimeSeconds is a double here and goes
        /// to a SendAndRecive overload that accepts it, so fractional waits are passed through.
        /// Success needs echo 0xAB with policy 0. Policy 31 is passed out as code 31 and policy 1
        /// as 99.
        /// </summary>
        public bool cmd_touch_keystatus_stop(int type, double DelayTimeSeconds, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";
            //打开usb
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10)
            {
                DelayTimeSeconds = 10;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_touch_keystatus_Stop(type, out bSendBuf) == false)
            {
                return false;
            }

            byte[] bReciveBuf = null;

            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte orderMask = 0x00;
            int Cmd_back_policy = -1;
            if (ProtocolObj.Cmd_Back_Analysis(bReciveBuf, out orderMask, out Cmd_back_policy, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            if (orderMask == Cmd_touch_keystatus_cmd && Cmd_back_policy == 0)
            {
                return true;
            }

            if (Cmd_back_policy == 1)
            {
                oErrorCode = 99;
            }
            else if (Cmd_back_policy == 31)
            {
                // 31 keeps its own code so callers can tell this policy apart from the generic 99.
                oErrorCode = 31;
            }

            return false;
        }

        /// <summary>
        /// Start counterpart of cmd_touch_keystatus_stop with identical checks. Both expect echo
        /// 0xAB, so the command byte alone does not show whether a start or a stop was
        /// acknowledged.
        /// </summary>
        public bool cmd_touch_keystatus_start(int type, double DelayTimeSeconds, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";

            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            // Compared as doubles: 10.5 becomes 10, while 9.5 stays 9.5.
            if (DelayTimeSeconds > 10d)
            {
                DelayTimeSeconds = 10d;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_touch_keystatus_Start(type,out bSendBuf) == false)
            {
                return false;
            }

            byte[] bReciveBuf = null;

            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte orderMask = 0x00;
            int Cmd_back_policy = -1;
            if (ProtocolObj.Cmd_Back_Analysis(bReciveBuf, out orderMask, out Cmd_back_policy, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            if (orderMask == Cmd_touch_keystatus_cmd && Cmd_back_policy == 0)
            {
                return true;
            }

            if (Cmd_back_policy == 1)
            {
                oErrorCode = 99;
            }
            else if (Cmd_back_policy == 31)
            {
                oErrorCode = 31;
            }

            return false;
        }

        /// <summary>
        /// Reads the current key status and returns the first 8 bytes of the raw reply, starting at
        /// byte 0, so the echoed command byte is included. The echo is not compared with any
        /// command code. Only policies 1 and 31 are rejected, and every other policy leads to the
        /// copy.
        /// </summary>
        public bool cmd_touch_keystatus_read(double DelayTimeSeconds, out byte[] bReciveBuf, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";
            bReciveBuf = null;
            //打开usb
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10d)
            {
                DelayTimeSeconds = 10d;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_touch_keystatus_read(out bSendBuf) == false)
            {
                return false;
            }

            byte[] bReciveBuffer = null;

            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuffer, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte orderMask = 0x00;
            int Cmd_back_policy = -1;
            if (ProtocolObj.Cmd_Back_Analysis(bReciveBuffer, out orderMask, out Cmd_back_policy, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }
            // The try covers only the policy checks and the copy; a reply shorter than 8 bytes
            // makes Array.Copy throw, which is reported as code 100.
            try
            {
                if (Cmd_back_policy == 1)
                {
                    oErrorCode = 99;
                    return false;
                }
                else if (Cmd_back_policy == 31)
                {
                    oErrorCode = 31;
                    return false;
                }
                // For a 33-byte reply, bytes 0 to 7 are copied and bytes 8 to 32 are dropped.
                bReciveBuf = new byte[8];
                System.Array.Copy(bReciveBuffer, 0, bReciveBuf, 0, 8);
                return true;
            }
            catch (System.Exception MyErr)
            {
                oErrorCode = 100;
                oErrorMsg = MyErr.Message;
            }           
            finally
            {
                bReciveBuffer = null;
            }
            return false;
        }

        /// <summary>
        /// Sends an extended key-status request built from type, group number and voltage, and
        /// hands back the raw reply. SendAndRecive assigns bReciveBuf before any check, so the
        /// caller also receives the reply when the call later returns false.
        /// </summary>
        public bool cmd_touch_keystatus_read_ex(int DelayTimeSeconds, out byte[] bReciveBuf, byte groupno, byte type, ushort voltage, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";
            bReciveBuf = null;
            //打开usb
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10)
            {
                DelayTimeSeconds = 10;
            }

            byte[] bSendBuf = null;
            // The builder takes type before groupno, the reverse of this method's parameter order.
            if (ProtocolObj.MakeFrame_cmd_touch_keystatus_readEx(out bSendBuf, type, groupno, voltage) == false)
            {
                return false;
            }

            // The transport writes straight into the out parameter, so the raw reply is exposed
            // without a copy.
            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte orderMask = 0x00;
            int Cmd_back_policy = -1;
            if (ProtocolObj.Cmd_Back_Analysis(bReciveBuf, out orderMask, out Cmd_back_policy, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            // This frame is an A0 sub-command, so the board answers with the setting command byte.
            if (orderMask == Cmd_touch_setting && Cmd_back_policy == 0)
            {
                return true;
            }

            if (Cmd_back_policy == 1)
            {
                oErrorCode = 99;
            }

            return false;
        }

        /// <summary>
        /// Lighter overload that frames only the group number. It also returns the raw reply and
        /// succeeds on echo 0xA4 with policy 0.
        /// </summary>
        public bool cmd_touch_keystatus_read_ex(int DelayTimeSeconds, out byte[] bReciveBuf, byte groupno, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";
            bReciveBuf = null;
            //打开usb
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10)
            {
                DelayTimeSeconds = 10;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_touch_keystatus_readEx(out bSendBuf, groupno) == false)
            {
                return false;
            }

            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte orderMask = 0x00;
            int Cmd_back_policy = -1;
            if (ProtocolObj.Cmd_Back_Analysis(bReciveBuf, out orderMask, out Cmd_back_policy, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            // The group select goes out as an A4 frame and is answered as one.
            if (orderMask == Cmd_touch_keydiagnosis_setting && Cmd_back_policy == 0)
            {
                return true;
            }

            if (Cmd_back_policy == 1)
            {
                oErrorCode = 99;
            }

            return false;
        }

        /// <summary>
        /// Sends a combined-channel configuration and returns the raw reply. It is confirmed in the
        /// same way as cmd_touch_setting, by echo 0xA0 with policy 0. The raw reply is handed back
        /// even when that check fails.
        /// </summary>
        public bool cmd_CombineChannels_Set(int DelayTimeSeconds, byte[] iSetValue, out byte[] bReciveBuf, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";
            bReciveBuf = null;
            //打开usb
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10)
            {
                DelayTimeSeconds = 10;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_CombineChannels_set(iSetValue, out bSendBuf) == false)
            {
                return false;
            }

            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte orderMask = 0x00;
            int Cmd_back_policy = -1;
            if (ProtocolObj.Cmd_Back_Analysis(bReciveBuf, out orderMask, out Cmd_back_policy, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            if (orderMask == Cmd_touch_setting && Cmd_back_policy == 0)
            {
                return true;
            }

            if (Cmd_back_policy == 1)
            {
                oErrorCode = 99;
            }

            return false;
        }

        /// <summary>
        /// Sets a slider scale for TKChannelNum and returns the first 4 bytes of the raw reply. As
        /// in cmd_touch_keystatus_read, the echo is not compared: only policies 1 and 31 fail, and
        /// a reply under 4 bytes gives code 100.
        /// </summary>
        public bool cmd_slider_scale_Set(int type, double DelayTimeSeconds, 
            byte[] iSetValue, byte TKChannelNum, byte scale, 
            out byte[] bReciveBuf, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";
            bReciveBuf = null;
            //打开usb
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10d)
            {
                DelayTimeSeconds = 10d;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_slider_scale_set(type, iSetValue, TKChannelNum, scale, out bSendBuf) == false)
            {
                return false;
            }

            byte[] bReciveBuffer = null;

            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuffer, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte orderMask = 0x00;
            int Cmd_back_policy = -1;
            if (ProtocolObj.Cmd_Back_Analysis(bReciveBuffer, out orderMask, out Cmd_back_policy, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }
            try
            {
                if (Cmd_back_policy == 1)
                {
                    oErrorCode = 99;
                    return false;
                }
                else if (Cmd_back_policy == 31)
                {
                    oErrorCode = 31;
                    return false;
                }
                bReciveBuf = new byte[4];
                System.Array.Copy(bReciveBuffer, 0, bReciveBuf, 0, 4);
                return true;
            }
            catch (System.Exception MyErr)
            {
                oErrorCode = 100;
                oErrorMsg = MyErr.Message;
            }
            finally
            {
                bReciveBuffer = null;
            }
            return false;
        }

        /// <summary>
        /// Writes key-status settings of the given type for TKChannelNum and returns reply bytes 0
        /// to 3. Its checks and failure codes match cmd_slider_scale_Set.
        /// </summary>
        public bool cmd_touch_keystatus_Set(int type, double DelayTimeSeconds, byte[] iSetValue, byte TKChannelNum,
            out byte[] bReciveBuf, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";
            bReciveBuf = null;
            //打开usb
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10d)
            {
                DelayTimeSeconds = 10d;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_touch_keystatus_set(type, iSetValue, TKChannelNum, out bSendBuf) == false)
            {
                return false;
            }

            byte[] bReciveBuffer = null;

            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuffer, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte orderMask = 0x00;
            int Cmd_back_policy = -1;
            if (ProtocolObj.Cmd_Back_Analysis(bReciveBuffer, out orderMask, out Cmd_back_policy, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }
            try
            {
                if (Cmd_back_policy == 1)
                {
                    oErrorCode = 99;
                    return false;
                }
                else if (Cmd_back_policy == 31)
                {
                    oErrorCode = 31;
                    return false;
                }
                bReciveBuf = new byte[4];
                System.Array.Copy(bReciveBuffer, 0, bReciveBuf, 0, 4);
                return true;
            }
            catch (System.Exception MyErr)
            {
                oErrorCode = 100;
                oErrorMsg = MyErr.Message;
            }
            finally
            {
                bReciveBuffer = null;
            }
            return false;
        }

        /// <summary>
        /// Reads slider key status and returns reply bytes 0 to 6. Seven bytes are copied, so a
        /// reply of 6 bytes or fewer ends with code 100.
        /// </summary>
        public bool cmd_slider_keystatus_read(int type, double DelayTimeSeconds, out byte[] bReciveBuf, 
            out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";
            bReciveBuf = null;
            //打开usb
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10d)
            {
                DelayTimeSeconds = 10d;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_slider_keystatus_read(type, out bSendBuf) == false)
            {
                return false;
            }

            byte[] bReciveBuffer = null;

            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bReciveBuffer, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            byte orderMask = 0x00;
            int Cmd_back_policy = -1;
            if (ProtocolObj.Cmd_Back_Analysis(bReciveBuffer, out orderMask, out Cmd_back_policy, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }
            try
            {
                if (Cmd_back_policy == 1)
                {
                    oErrorCode = 99;
                    return false;
                }
                else if (Cmd_back_policy == 31)
                {
                    oErrorCode = 31;
                    return false;
                }
                // Byte 0 of the copy is the reply's first byte, so callers index the status data
                // from 1.
                bReciveBuf = new byte[7];
                System.Array.Copy(bReciveBuffer, 0, bReciveBuf, 0, 7);
                return true;
            }
            catch (System.Exception MyErr)
            {
                oErrorCode = 100;
                oErrorMsg = MyErr.Message;
            }
            finally
            {
                bReciveBuffer = null;
            }
            return false;
        }
        /// <summary>
        /// Reads the version text. The raw reply must be exactly 33 bytes with a fixed marker in
        /// byte 0, and the remaining 32 bytes are decoded as ASCII. A mismatch returns false with
        /// code 0 and an empty string.
        /// </summary>
        public bool cmd_GetARM_Version_read(int DelayTimeSeconds, out string bVersion, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";
            bVersion = "";
            //打开usb
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10)
            {
                DelayTimeSeconds = 10;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_ARM_Version(out bSendBuf) == false)
            {
                return false;
            }

            byte[] bRecBuf = null;
            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bRecBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            //分析返回结果 
            if (bRecBuf.Length == 33 && bRecBuf[0] == (byte)0x23)
            {
                // Covers indexes 1 to 32, which is why the length must be exactly 33. Nothing is
                // trimmed, so padding bytes stay in the string, and ASCII decoding turns bytes
                // above 0x7F into '?'.
                bVersion = System.Text.Encoding.ASCII.GetString(bRecBuf, 1, 32);
                return true;
            }

            return false;
        }


        /// <summary>
        /// Same length check and decode as cmd_GetARM_Version_read, but with its own request frame
        /// and a different marker byte, so each reply is accepted only by its own method.
        /// </summary>
        public bool cmd_GetFigARM_Version_read(int DelayTimeSeconds, out string bFigVersion, out int oErrorCode, out string oErrorMsg)
        {
            oErrorCode = 0;
            oErrorMsg = "";
            bFigVersion = "";
            //打开usb
            if (OpenUsbDev() == false)
            {
                oErrorCode = ErrorCode;
                oErrorMsg = ErrorMsg;
                return false;
            }

            if (DelayTimeSeconds > 10)
            {
                DelayTimeSeconds = 10;
            }

            byte[] bSendBuf = null;
            if (ProtocolObj.MakeFrame_cmd_FigARM_Version(out bSendBuf) == false)
            {
                return false;
            }

            byte[] bRecBuf = null;
            if (communicationObj.SendAndRecive(bSendBuf, DelayTimeSeconds, out bRecBuf, out oErrorCode, out oErrorMsg) == false)
            {
                return false;
            }

            //分析返回结果 
            if (bRecBuf.Length == 33 && bRecBuf[0] == (byte)0x85)
            {
                bFigVersion = System.Text.Encoding.ASCII.GetString(bRecBuf, 1, 32);
                return true;
            }

            return false;
        }
        #endregion
    }
}
