/*
 * Drives CommunicationBusiness commands against the simulated board and checks each bool result
 * together with the code and msg it returns. Each test issues start, setting and read commands in
 * the order the board accepts them, then closes the session with a stop command so the next test
 * finds the board idle. Tune chains the single-channel start, read and stop commands and passes
 * the readings to TKAlgorithmClass for a pass or fail verdict. The detached-device case restores
 * USBHIDControl.USBHID.Attached in a finally block.
 */
using System;
using System.Linq;
using System.Threading;
using communication;
using Touch_Key_Algorithm;
using Xunit;

namespace tests
{
    // 001 通讯：CommunicationBusiness 经 HID 替身与模拟板通讯（板状态是静态的，所以全在一个类里顺序执行）
    [Collection("board")]
    public class CommunicationTests
    {
        /// <summary>
        /// Six parameter bytes used for every channel setting below and for the single-channel
        /// start that must fail.
        /// </summary>
        static readonly byte[] Defaults = { 3, 4, 2, 10, 8, 0 };
        /// <summary>
        /// Out targets for every command call; xUnit creates a new instance per test, so values
        /// never carry over between tests.
        /// </summary>
        int code; string msg;

        // 单通道调试：A1，未触摸一段，停顿 1 s 后触摸一段，A3 取 HA，再由 005 判定
        bool Tune(CommunicationBusiness cb, byte[] par, byte ch, out ushort[] bl, out ushort[] raw)
        {
            // Takes 48 readings untouched and then 48 touched. The arrays hold 3*n = 144 entries,
            // and only indices 0..95 are filled before they go to the algorithm.
            const int n = 48;
            bl = new ushort[3 * n];
            raw = new ushort[3 * n];
            byte ha;
            Assert.True(cb.cmd_touch_singlechannel_start(par, ch, 5, out code, out msg));
            for (int i = 0; i < 2 * n; i++)
            {
                // At i == 48 the loop waits 1.1 s, so readings 0..47 fall before the pause and
                // readings 48..95 after it.
                if (i == n) Thread.Sleep(1100);
                Assert.True(cb.cmd_touch_singlechannel_read(5, out bl[i], out raw[i], out code, out msg));
            }
            // Stop returns ha, which the config carries as TKCFGvalue6 beside the first four
            // parameter bytes.
            Assert.True(cb.cmd_touch_singlechannel_stop(5, out ha, out code, out msg));
            var cfg = new TKAlgorithmClass.TKCFG { TKCFGvalue1 = par[0], TKCFGvalue2 = par[1], TKCFGvalue3 = par[2], TKCFGvalue4 = par[3], TKCFGvalue6 = ha };
            var result = new TKAlgorithmClass.TKReslult();
            // The verdict is the algorithm's return value over the baseline and raw arrays; the
            // filled result struct is not read.
            return TKAlgorithmClass.SOCAPI_SingleChannelDebug(false, 3, "", new ushort[16], ref cfg, bl, raw, ref result, 0);
        }

        [Fact]
        public void AutoAdjustedParametersPassTheChannelCheckAndAShortScanFails()
        {
            var cb = new CommunicationBusiness();
            ushort[] settings = { 0, 1, 1, 4, 0, 3, 10, 10, 5, 4, 0, 1, 0, 3300, 0xFFFF, 0xFFFF };
            Assert.True(cb.cmd_touch_setting(settings, 5, out code, out msg));

            // TK1, TK4, TK9: busy (99) until done, then one record per channel
            Assert.True(cb.cmd_touch_Ajustparameter(BitConverter.GetBytes(0x212UL), 5, out code, out msg));
            // The mask 0x212 is 0x2 + 0x10 + 0x200, which sets bits 1, 4 and 9 for the three
            // channels above. Each failed status read must report code 99, and the test expects
            // one or two of them before a read succeeds.
            int busy = 0;
            for (; !cb.cmd_touch_AjustParameter_ReadStatus(5, out code, out msg); busy++) Assert.Equal(99, code);
            Assert.InRange(busy, 1, 2);
            byte[] res;
            // Three 5-byte records, 15 bytes in all. Bytes 3 and 4 of each record must fall in
            // 1..15 and 3..12.
            Assert.True(cb.cmd_touch_AjustParameterResult(5, 3, out res, out code, out msg));
            Assert.Equal(15, res.Length);
            for (int k = 0; k < 3; k++)
            {
                Assert.InRange(res[5 * k + 3], 1, 15);
                Assert.InRange(res[5 * k + 4], 3, 12);
            }

            ushort[] bl, raw, bl2, raw2;
            // The test pairs the second record, res[5..9], with channel 4 and sets the sixth
            // parameter byte to 0.
            Assert.True(Tune(cb, new byte[] { res[5], res[6], res[7], res[8], res[9], 0 }, 4, out bl, out raw));
            Assert.Equal(bl[0], bl[95]);                       // baseline holds while touched
            // The touched readings (48..95) must average more than 100 counts above the untouched
            // readings (0..47).
            Assert.True(raw.Skip(48).Take(48).Average(v => v) > raw.Take(48).Average(v => v) + 100);

            // The same record with its fourth byte forced to 1 must be rejected by the algorithm,
            // and its first baseline must lie below the first run's.
            Assert.False(Tune(cb, new byte[] { res[5], res[6], res[7], 1, res[9], 0 }, 4, out bl2, out raw2));
            Assert.True(bl2[0] < bl[0]);
        }

        [Fact]
        public void DiagnosisReadsOf7And12ChannelsComeBackWhole()
        {
            var cb = new CommunicationBusiness();
            // Each count is checked in its own session. Every channel gets Defaults before the
            // read, and each record has a ushort baseline at 5k and a ushort raw value at 5k+2
            // that must lie within 30 of it.
            foreach (int n in new[] { 7, 12 })
            {
                Assert.True(cb.cmd_touch_keydiagnosis_start((byte)n, 5, out code, out msg));
                for (int k = 0; k < n; k++)
                    Assert.True(cb.cmd_touch_keydiagnosis_setting(Defaults, (byte)k, 5, out code, out msg));
                byte[] buf;
                Assert.True(cb.cmd_touch_keydiagnosis_read(5, (byte)n, out buf, out code, out msg));
                Assert.Equal(n * 5, buf.Length);
                // For n = 12 only the first seven baselines are later required to differ.
                var bls = Enumerable.Range(0, n).Select(k => BitConverter.ToUInt16(buf, 5 * k)).ToArray();
                Assert.All(Enumerable.Range(0, n), k => Assert.InRange(BitConverter.ToUInt16(buf, 5 * k + 2), bls[k] - 30, bls[k] + 30));
                Assert.Equal(7, bls.Take(7).Distinct().Count());  // each record is its own channel, in A4 order
                Assert.True(cb.cmd_touch_keydiagnosis_stop(5, out code, out msg));
            }
        }

        [Fact]
        public void KeyStatusAndSliderReadTheTouchedChannel()
        {
            var cb = new CommunicationBusiness();
            byte[] data;
            // Opens a diagnosis session on three channels, set up as TK2..TK4. It stays open
            // through the key-status and slider commands until the stop at the end.
            Assert.True(cb.cmd_touch_keydiagnosis_start(3, 5, out code, out msg));
            foreach (byte ch in new byte[] { 2, 3, 4 })
                Assert.True(cb.cmd_touch_keydiagnosis_setting(Defaults, ch, 5, out code, out msg));
            Assert.True(cb.cmd_touch_keystatus_start(0, 0.1, out code, out msg));
            Assert.True(cb.cmd_touch_keystatus_Set(0, 0.1, new byte[] { 0, 100, 0, 100, 0, 100 }, 3, out data, out code, out msg));
            Assert.True(cb.cmd_touch_keystatus_stop(0, 0.1, out code, out msg));
            // Builds a slider from channels 2, 3 and 4. Only success is checked here, because the
            // next read overwrites data.
            Assert.True(cb.cmd_slider_scale_Set(0, 0.1, new byte[] { 2, 3, 4 }, 3, 30, out data, out code, out msg));

            // the finger starts on the first slider channel, TK2
            Assert.True(cb.cmd_slider_keystatus_read(0, 0.2, out data, out code, out msg));
            Assert.Equal(new byte[] { 10, 30 }, data.Skip(4).Take(2));
            Assert.True(cb.cmd_touch_keystatus_read(0.2, out data, out code, out msg));
            // After the 4-byte header the last status byte is 0x04, which is bit 2, so TK2 is the
            // only touched key.
            Assert.Equal(new byte[] { 0, 0, 0, 0x04 }, data.Skip(4));

            Assert.True(cb.cmd_touch_keystatus_read_ex(1, out data, 1, out code, out msg));   // group 1: TK32..63
            // Once group 1 is selected, TK2 falls outside TK32..63, so all four status bytes read
            // zero.
            Assert.True(cb.cmd_touch_keystatus_read(0.2, out data, out code, out msg));
            Assert.Equal(new byte[4], data.Skip(4));

            Assert.True(cb.cmd_touch_keystatus_read_ex(1, out data, 0, 0x0D, 3300, out code, out msg));
            Assert.True(cb.cmd_touch_keydiagnosis_read(5, 3, out data, out code, out msg));
            // The ushorts at offsets 0, 5 and 10 are the three records' baselines, and each must
            // now read 100.
            Assert.All(new[] { 0, 5, 10 }, i => Assert.Equal(100, BitConverter.ToUInt16(data, i)));
            Assert.True(cb.cmd_touch_keydiagnosis_stop(5, out code, out msg));
        }

        [Fact]
        public void FailuresGiveTheCallersCodes()
        {
            var cb = new CommunicationBusiness();
            byte[] data;
            // Channel 60 is refused with code 99, and an empty slider list with count 0 is refused
            // with code 31.
            Assert.False(cb.cmd_touch_singlechannel_start(Defaults, 60, 5, out code, out msg));
            Assert.Equal(99, code);
            Assert.False(cb.cmd_slider_scale_Set(0, 0.1, new byte[0], 0, 30, out data, out code, out msg));
            Assert.Equal(31, code);

            // Attached is static, so a fresh CommunicationBusiness sees it too and must report
            // code 1. The finally block sets it back so later board tests run attached.
            USBHIDControl.USBHID.Attached = false;
            try
            {
                Assert.False(new CommunicationBusiness().cmd_touch_setting(new ushort[] { 1 }, 5, out code, out msg));
                Assert.Equal(1, code);
            }
            finally
            {
                USBHIDControl.USBHID.Attached = true;
            }
        }
    }
}
