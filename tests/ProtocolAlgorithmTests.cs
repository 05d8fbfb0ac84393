/*
 * Exercises the protocol class and the touch-key algorithm. Frames are built and replies parsed
 * through a Protocol instance, while two helpers build sample arrays for the static single-channel
 * judgement and key-diagnosis routines. Each test checks return values, out parameters and result
 * fields; the one piece of state checked across calls is the stop-address property that replies
 * update.
 */
using System;
using ProtocolAnalysis;
using Touch_Key_Algorithm;
using Xunit;

namespace tests
{
    // 002 协议打包与应答解析、005 单通道判定与按键诊断
    public class ProtocolAlgorithmTests
    {
        [Fact]
        public void SettingsFrameLaysOutValuesAndRejectsEmptyList()
        {
            var p = new Protocol();
            // The out parameters are reused, so each call overwrites buf, code and msg.
            byte[] buf; int code; string msg;
            // Three values give a 34-byte frame. Its first nine bytes are 0 and 0xA0, then each
            // ushort low byte first (0x1234 → 0x34, 0x12; 0xFFFF → 0xFF, 0xFF), then a 0.
            Assert.True(p.MakeFrame_Cmd_Touch_setting(new ushort[] { 0x1234, 7, 0xFFFF }, out buf, out code, out msg));
            Assert.Equal(34, buf.Length);
            Assert.Equal(new byte[] { 0, 0xA0, 0x34, 0x12, 7, 0, 0xFF, 0xFF, 0 }, System.Linq.Enumerable.Take(buf, 9));

            // An empty value list is refused: false, error code 21 and a null buffer.
            Assert.False(p.MakeFrame_Cmd_Touch_setting(new ushort[0], out buf, out code, out msg));
            Assert.Equal(21, code);
            Assert.Null(buf);
        }

        [Fact]
        public void RepliesDecodeSuccessFailureAndStopExtraByte()
        {
            var p = new Protocol();
            byte cmd; int ret, code; string msg;
            // For the same command, a second byte of 0x55 gives ret 0 and 0xAA gives ret 1, and
            // the command byte is echoed in cmd.
            Assert.True(p.Cmd_Back_Analysis(new byte[] { 0xA0, 0x55 }, out cmd, out ret, out code, out msg));
            Assert.Equal(0xA0, cmd); Assert.Equal(0, ret);
            p.Cmd_Back_Analysis(new byte[] { 0xA0, 0xAA }, out cmd, out ret, out code, out msg);
            Assert.Equal(1, ret);
            // The mapping also depends on the command: 0xAB with 0xAA gives 31, and 0xA9 with 0xFF
            // gives 2.
            p.Cmd_Back_Analysis(new byte[] { 0xAB, 0xAA }, out cmd, out ret, out code, out msg);
            Assert.Equal(31, ret);
            p.Cmd_Back_Analysis(new byte[] { 0xA9, 0xFF }, out cmd, out ret, out code, out msg);
            Assert.Equal(2, ret);
            // A third byte after 0xA3 is stored in Cmd_touch_singlechannel_stop_Add, and a
            // two-byte 0xA3 reply resets it to 0, so the value does not carry over between
            // replies.
            Assert.True(p.Cmd_Back_Analysis(new byte[] { 0xA3, 0x55, 9 }, out cmd, out ret, out code, out msg));
            Assert.Equal(9, p.Cmd_touch_singlechannel_stop_Add);
            p.Cmd_Back_Analysis(new byte[] { 0xA3, 0x55 }, out cmd, out ret, out code, out msg);
            Assert.Equal(0, p.Cmd_touch_singlechannel_stop_Add);
            // A one-byte reply is rejected with code 31.
            Assert.False(p.Cmd_Back_Analysis(new byte[] { 0xA0 }, out cmd, out ret, out code, out msg));
            Assert.Equal(31, code);
        }

        // 384 点(每段 128): 安静段基准 2400(±3 噪声)，触摸段上升 rise
        private static bool Judge(int rise, out TKAlgorithmClass.TKReslult r)
        {
            ushort[] baseline = new ushort[384], raw = new ushort[384];
            for (int i = 0; i < 384; i++)
            {
                baseline[i] = 2400;
                // The noise term (i % 3 - 1) * 3 cycles through -3, 0, +3. The rise starts at
                // index 150, 22 points into the second segment, and covers the whole third
                // segment; for example, rise 200 gives raw values of 2597 to 2603 there.
                raw[i] = (ushort)(2400 + (i % 3 - 1) * 3 + (i >= 150 ? rise : 0));
            }
            var cfg = new TKAlgorithmClass.TKCFG { TKCFGvalue1 = 3, TKCFGvalue2 = 4, TKCFGvalue3 = 2, TKCFGvalue4 = 10, TKCFGvalue6 = 8 };
            r = new TKAlgorithmClass.TKReslult();
            return TKAlgorithmClass.SOCAPI_SingleChannelDebug(false, 3, "IC", new ushort[16], ref cfg, baseline, raw, ref r, 0);
        }

        [Fact]
        public void SingleChannelPassesStrongTouchAndFailsWeakOne()
        {
            TKAlgorithmClass.TKReslult r;
            // With rise 200 the result carries the baseline 2400 in value1 and the rise 200 in
            // value5.
            Assert.True(Judge(200, out r));
            Assert.Equal(2400, r.TKreslultvalue1);
            Assert.Equal(200, r.TKreslultvalue5);
            Assert.Equal(20, r.TKreslultvalue2);

            // A rise of 20 fails overall, yet TKreslult1 still holds while flags 3 and 5 do not.
            Assert.False(Judge(20, out r));
            Assert.True(r.TKreslult1);
            Assert.False(r.TKreslult3);
            Assert.False(r.TKreslult5);
            Assert.False(Judge(12, out r));
            Assert.False(r.TKreslult4);                                  // 变化率 12 × 1000 / 2400 = 5‰，不大于 5
        }

        // data_len 20 → 每段 40 点; 段 k 的后半为第 k 个通道被触摸时
        private static ushort[] Stream(int seg0, int seg1)
        {
            // Indexes q < 40 form segment 0, raised by seg0, and the rest form segment 1, raised
            // by seg1. Within each, q % 40 >= 20 picks the second half; for example, Stream(60,
            // 100) gives 1060 at q 25 and 1100 at q 65.
            var s = new ushort[80];
            for (int q = 0; q < 80; q++)
                s[q] = (ushort)(1000 + (q % 40 >= 20 ? (q < 40 ? seg0 : seg1) : 0));
            return s;
        }

        [Fact]
        public void KeyDiagnosisFlagsChannelRespondingToAnothersTouch()
        {
            string result = "", advice = "";
            // Each stream is one channel's data. TK3 rises 100 during its own touch and stays flat
            // otherwise, while TK5 rises only 10 during TK3's touch, which passes with an empty
            // result.
            var clean = new[] { Stream(100, 0), Stream(10, 100) };
            Assert.True(TKAlgorithmClass.SOCAPI_KeyDiagnosis(3, 20, clean, clean, 2, new byte[] { 3, 5 }, ref result, ref advice));
            Assert.Equal("", result);

            // Raising TK5's response to TK3's touch to 60 makes the diagnosis fail and name the
            // pair, TK5 first.
            var cross = new[] { Stream(100, 0), Stream(60, 100) };
            Assert.False(TKAlgorithmClass.SOCAPI_KeyDiagnosis(3, 20, cross, cross, 2, new byte[] { 3, 5 }, ref result, ref advice));
            Assert.Equal("TK5 and TK3，", result);
        }
    }
}
