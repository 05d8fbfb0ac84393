/*
 * Scores one touch-key channel's raw samples against limits chosen by chip family and reports six
 * pass/fail checks, and separately flags key pairs whose readings follow each other too closely.
 * Each SOCAPI_SingleChannelDebug overload averages a quiet window of rawdata as the baseline and
 * measures its noise, averages a later window as the signal, and derives an F0 estimate from the
 * TKCFG settings. The overload taking a type argument is given the chip family directly, while the
 * other reads it from bytes of IC_tpye. Both fill the caller's TKReslult by reference and return
 * true only when all six flags are set. SOCAPI_KeyDiagnosis compares per-key recordings and
 * reports through two ref strings; no state is kept between calls.
 */
using System;

using System.Text; 

namespace Touch_Key_Algorithm
{
    public class TKAlgorithmClass
    {
        /// <summary>
        /// Six byte settings for one channel. In the code shown, TKCFGvalue1 enters as the divisor
        /// (TKCFGvalue1 + 1) of the full-scale count and as a multiplier of F0, TKCFGvalue2 scales
        /// the baseline term of F0, TKCFGvalue3 indexes the KK table, TKCFGvalue4 multiplies the
        /// full-scale constant, and TKCFGvalue6 is added into F0 and range-checked as check 6.
        /// </summary>
        public struct TKCFG
        {
            public byte TKCFGvalue1;
            public byte TKCFGvalue2;
            public byte TKCFGvalue3;
            public byte TKCFGvalue4;
            public byte TKCFGvalue5;
            public byte TKCFGvalue6;
        }
        /// <summary>
        /// Six measured values, each paired with its pass flag, plus a text summary of the limits.
        /// Pair 1 holds the baseline mean, 2 the F0 estimate, 3 the signal-to-noise ratio, 4 the
        /// per-mille signal change, 5 the mean signal and 6 the TKCFGvalue6 setting; every value is
        /// cast to ushort, so anything over 65535 wraps.
        /// </summary>
        public struct TKReslult
        {
            public ushort TKreslultvalue1;
            public bool TKreslult1;
            public ushort TKreslultvalue2;
            public bool TKreslult2;
            public ushort TKreslultvalue3;
            public bool TKreslult3;
            public ushort TKreslultvalue4;
            public bool TKreslult4;
            public ushort TKreslultvalue5;
            public bool TKreslult5;
            public ushort TKreslultvalue6;
            public bool TKreslult6;
            public string TKDefiningCondition;
        }
        /// <summary>
        /// Scores one channel with the chip family given by type (0 to 3). A type outside that
        /// range matches no branch, so every threshold and max_data stay 0, and TKreslult1 and
        /// TKreslultvalue1 keep whatever the caller passed in.
        /// </summary>
        public static bool SOCAPI_SingleChannelDebug(int language,  string IC_tpye,
                                                    ushort[] uParSettingSingleChannel,
                                                    ref TKCFG tkcfg,
                                                    ushort[] baseline,
                                                    ushort[] rawdata,
                                                    ref TKReslult tkreslult,
                                                    int  type = 0)
        {
            // These are the type 0 limits. Types 1 to 3 overwrite FULL_SCALE, CAP_MAX and both
            // data limits below, while NOISE_MAX and DELTA_MODIFY keep these values for every
            // type.
            int  FULL_SCALE = 2048;
            int  CAP_MAX = 20, NOISE_MAX = 5, DELTA_MODIFY = 5;
            int  TK_AFE31XX_20PF_MIN = 3, TK_AFE31XX_32PF_MIN = 12;
            long baseline_crt = 0, ave_diffvalue = 0, max_mindiffvalue = 0, diffvalue = 0;
            long SNR = 0, data_modify = 0, max_data = 0, min_data = 65535, Noiseform = 0;
            // Collects adjustment hints as checks fail.
            string direction = "调节方向：";
            // len comes from the length of baseline. Example: 48 elements give len 16, so the
            // quiet window is rawdata[2..13] (12 samples, matching the divisor len*6/8 = 12) and
            // the signal window is rawdata[20..27] (8 samples, matching len*4/8 = 8). len must be
            // at least 2, or len*6/8 is 0 and the long division throws.
            int   len = (int)(baseline.Length / 3);
            int   Bit_type = (int)type;
            max_data = 0;


            ushort reset_type = 0;

            // uParSettingSingleChannel needs at least 11 elements; a nonzero entry 10 doubles the
            // F0 estimate further down.
            reset_type = uParSettingSingleChannel[10];

            byte[] chip_byte = System.Text.Encoding.Default.GetBytes(IC_tpye);



            //求平均值
            for (int i = len / 8; i < (len * 7 / 8); i++)
            {
                // Only the middle three quarters of the first len samples are summed, so the first
                // and last eighth do not pull the baseline.
                baseline_crt += rawdata[i];
            }
            baseline_crt /= (len * 6 / 8);
            //求 差值的平均值
            diffvalue = 0;
            for (int i = len / 8; i < (len * 7 / 8); i++)
            {
                diffvalue = rawdata[i] - baseline_crt;
                ave_diffvalue += Math.Abs(diffvalue);
            }
            // Mean absolute deviation from the baseline, truncated to whole counts.
            ave_diffvalue /= (len * 6 / 8);

            // The floor of 5 keeps the outlier threshold below at 45 counts or more, even on a
            // very quiet channel.
            if (ave_diffvalue < 5) ave_diffvalue = 5;

            //平均值的差值的最大值与最小值的和
            diffvalue = 0;
            min_data = 65535;
            for (int i = len / 8; i < (len * 7 / 8); i++)
            {
                // Samples that deviate by nine times the mean deviation or more are dropped as
                // outliers. At least one sample always passes, because the smallest deviation
                // cannot exceed the mean, so min_data is always overwritten.
                if (Math.Abs(rawdata[i] - baseline_crt) < ave_diffvalue * 9)
                {
                    // diffvalue starts at 0, so with no sample above the baseline the positive
                    // peak is 0. The Int16 casts keep only the low 16 bits of each deviation.
                    if ((rawdata[i] - baseline_crt) > diffvalue) { diffvalue = (Int16)(rawdata[i] - baseline_crt); }
                    if ((rawdata[i] - baseline_crt) < min_data) { min_data = (Int16)(rawdata[i] - baseline_crt); }
                }
            }
            diffvalue = Math.Abs(diffvalue);
            min_data = Math.Abs(min_data);

            // Noise is half the peak-to-peak span: deviations of +30 and -20 give (30 + 20) / 2 =
            // 25.
            max_mindiffvalue = (diffvalue + min_data) / 2;
            // This window lies past the first len samples, so rawdata must hold at least len*14/8
            // samples. Each term is truncated to Int16 before it is summed.
            for (int i = len * 10 / 8; i < (len * 14 / 8); i++)
            {
                SNR += (Int16)(rawdata[i] - baseline_crt);
            }
            // A net signal of zero or below is reported as 0 rather than averaged, so every later
            // ratio starts from a non-negative value.
            if (SNR > 0)
            {
                SNR /= (len * 4 / 8);
            }
            else
            {
                SNR = 0;
            }

            // The noise floor of 15 caps the ratio: a signal of 120 with measured noise 8 gives
            // 120 / 15 = 8, not 15.
            if (max_mindiffvalue <= 15)
            {
                max_mindiffvalue = 15;
            }
            // Integer ratio: a signal of 120 over noise of 25 gives 4, which fails the minimum of
            // 5 in check 3.
            Noiseform = SNR / max_mindiffvalue;
            if (baseline_crt > 0)
            {
                // Signal change in parts per thousand of the baseline, e.g. 120 * 1000 / 1500 =
                // 80; a zero baseline yields 0 instead of a division.
                data_modify = SNR * 1000 / baseline_crt;
            }
            else
            {
                data_modify = 0;
            }
            uint dit;
            // TKCFGvalue6 feeds both the F0 estimate and check 6.
            dit = (uint)tkcfg.TKCFGvalue6;
            // DIFF_MIN_1 is 0 here because SNR_MIN is still 0; each type branch recomputes it as
            // noise times 5.
            int counterfull = 0, _20PF_MAX = 0, SNR_MIN = 0, Noisefoem_MIN = 0, DIFF_MIN_1 = (int)(max_mindiffvalue) * SNR_MIN;
            int DATA_MIN = 0, DATA_MAX = 0;
            double[] KK = null;

            // Each branch sets the full-scale count TKCFGvalue4 * FULL_SCALE / (TKCFGvalue1 + 1)
            // and the limits. For type 3, TKCFGvalue4 = 2 and TKCFGvalue1 = 1 give 2 * 4000 / 2 =
            // 4000. Types 1 to 3 share a 16-entry KK table, so TKCFGvalue3 must be 0 to 15.
            if (Bit_type == 3)
            {
                FULL_SCALE = 4000;
                CAP_MAX = 48;
                TK_AFE31XX_32PF_MIN = 128;
                TK_AFE31XX_20PF_MIN = 0;
                counterfull = (tkcfg.TKCFGvalue4 * (int)FULL_SCALE / (tkcfg.TKCFGvalue1 + 1));
                _20PF_MAX = CAP_MAX;
                SNR_MIN = NOISE_MAX;
                Noisefoem_MIN = DELTA_MODIFY;
                DIFF_MIN_1 = (int)(max_mindiffvalue) * SNR_MIN;
                DATA_MIN = TK_AFE31XX_20PF_MIN;
                DATA_MAX = TK_AFE31XX_32PF_MIN;
                KK = new double[] { 0.6, 0.7, 0.8, 0.9, 1.0, 1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.7, 1.8, 1.9, 2.0, 2.1 };

            }
            else if (Bit_type == 2)
            {
                FULL_SCALE = 2000;
                CAP_MAX = 32;
                TK_AFE31XX_32PF_MIN = 128;
                TK_AFE31XX_20PF_MIN = 0;
                counterfull = (tkcfg.TKCFGvalue4 * (int)FULL_SCALE / (tkcfg.TKCFGvalue1 + 1));
                _20PF_MAX = CAP_MAX;
                SNR_MIN = NOISE_MAX;
                Noisefoem_MIN = DELTA_MODIFY;
                DIFF_MIN_1 = (int)(max_mindiffvalue) * SNR_MIN;
                DATA_MIN = TK_AFE31XX_20PF_MIN;
                DATA_MAX = TK_AFE31XX_32PF_MIN;
                KK = new double[] { 0.6, 0.7, 0.8, 0.9, 1.0, 1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.7, 1.8, 1.9, 2.0, 2.1 };
            }
            else if (Bit_type == 1)
            {

                FULL_SCALE = 3000;
                CAP_MAX = 32;
                TK_AFE31XX_32PF_MIN = 128;
                TK_AFE31XX_20PF_MIN = 0;
                counterfull = (tkcfg.TKCFGvalue4 * (int)FULL_SCALE / (tkcfg.TKCFGvalue1 + 1));
                _20PF_MAX = CAP_MAX;
                SNR_MIN = NOISE_MAX;
                Noisefoem_MIN = DELTA_MODIFY;
                DIFF_MIN_1 = (int)(max_mindiffvalue) * SNR_MIN;
                DATA_MIN = TK_AFE31XX_20PF_MIN;
                DATA_MAX = TK_AFE31XX_32PF_MIN;
                KK = new double[] { 0.6, 0.7, 0.8, 0.9, 1.0, 1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.7, 1.8, 1.9, 2.0, 2.1 };

            }
            else if (Bit_type == 0)
            {

                // Type 0 keeps the limits declared at the top (full scale 2048, limit 20, data
                // range 3 to 12) and uses an 8-entry KK table, so TKCFGvalue3 must stay 0 to 7 or
                // the index throws.
                counterfull = (tkcfg.TKCFGvalue4 * (int)FULL_SCALE / (tkcfg.TKCFGvalue1 + 1));
                _20PF_MAX = CAP_MAX;
                SNR_MIN = NOISE_MAX;
                Noisefoem_MIN = DELTA_MODIFY;
                DIFF_MIN_1 = (int)(max_mindiffvalue) * SNR_MIN;
                DATA_MIN = TK_AFE31XX_20PF_MIN;
                DATA_MAX = TK_AFE31XX_32PF_MIN;
                KK = new double[] { 0.8, 0.9, 1.0, 1.1, 1.2, 1.3, 1.4, 1.6 }; 
            }

                //F0测试
                double F0_T = 0;
         
               if (Bit_type == 3)
               {

                // The 0.8 factor makes this arithmetic floating point, so a full-scale count of 0
                // gives infinity or NaN here instead of an exception.
                F0_T = (baseline_crt * tkcfg.TKCFGvalue2 * 0.8 / counterfull) + (int)(dit) * 1.6;
                // Dividing by 32 * KK / (TKCFGvalue1 + 1) multiplies F0 by (TKCFGvalue1 + 1) and
                // divides it by 32 times the chosen KK coefficient.
                F0_T /= (32.00000000 * KK[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1));
                if (reset_type!=0)
                {
                    // Only the integer part is doubled: 13.7 becomes 13, then 26.
                    max_data = (long)F0_T * 2;
                }
                else
                {
                    max_data = (long)F0_T;
                }
                tkreslult.TKreslultvalue1 = (ushort)baseline_crt;
                // Type 3 passes check 1 while the baseline stays below 80% of full scale, e.g.
                // under 3200 for a full scale of 4000.
                if (baseline_crt < counterfull * 0.8) 
                {
                    tkreslult.TKreslult1 = true; 
                }
                else
                {
                    if (baseline_crt > (counterfull * 0.8))
                    {
                        direction += "调大分辨率 ";
                    }
                    tkreslult.TKreslult1 = false; 
                }
            }
            else if (Bit_type == 2)
               {
                   // For types 1 and 2 the first term is long integer arithmetic, so it is
                   // truncated before dit * 2 is added, and a full-scale count of 0 throws
                   // DivideByZeroException.
                   F0_T = (baseline_crt * tkcfg.TKCFGvalue2 / counterfull) + (int)(dit) * 2;
                   F0_T /= (16.00000000 * KK[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1));

                if (reset_type != 0)
                {
                    max_data = (long)F0_T * 2;
                }
                else
                {
                    max_data = (long)F0_T;
                }
                tkreslult.TKreslultvalue1 = (ushort)baseline_crt;
                if (baseline_crt < counterfull * 0.8)
                {
                    tkreslult.TKreslult1 = true;
                }
                else
                {
                    if (baseline_crt > (counterfull * 0.8))
                    {
                        direction += "调大分辨率 ";
                    }
                    tkreslult.TKreslult1 = false;
                }
            }
            else if (Bit_type == 1)
            {
                   F0_T = (baseline_crt * tkcfg.TKCFGvalue2 / counterfull) + (int)(dit) * 2;
                   // Type 1 divides by 24 where type 2 divides by 16; the two formulas are
                   // otherwise the same.
                   F0_T /= (24.00000000 * KK[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1));

                if (reset_type != 0)
                {
                    max_data = (long)F0_T * 2;
                }
                else
                {
                    max_data = (long)F0_T;
                }
                tkreslult.TKreslultvalue1 = (ushort)baseline_crt;
                if (baseline_crt < counterfull * 0.8)
                {
                    tkreslult.TKreslult1 = true;
                }
                else
                {
                    if (baseline_crt > (counterfull * 0.8))
                    {
                        direction += "调大分辨率 ";
                    }
                    tkreslult.TKreslult1 = false;
                }
            }
            else if (Bit_type == 0)
            {
                // Type 0 example: baseline 1500, TKCFGvalue2 = 4 and full scale 2048 give 1500 * 4
                // * 125 / 10 / 2048 = 36 after truncation, and dit 5 adds 5 * 75 / 10 = 37, for
                // 73. With KK[2] = 1.0 and TKCFGvalue1 = 0 the divisor is 16, giving 4.5625 and a
                // max_data of 4.
                F0_T = (baseline_crt * tkcfg.TKCFGvalue2 * 125 / 10 / counterfull) + (int)(dit) * 75 / 10;
                F0_T /= (16.00000000 * KK[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1));

                if (reset_type != 0)
                {
                    max_data = (long)F0_T * 2;
                }
                else
                {
                    max_data = (long)F0_T;
                }
                tkreslult.TKreslultvalue1 = (ushort)baseline_crt;
                // Type 0 uses a window instead of a ceiling: with full scale 2048 the baseline
                // must lie strictly between 716.8 and 1843.2. Below the window the
                // decrease-resolution hint is added, and at or above it the increase-resolution
                // hint.
                if ((baseline_crt > counterfull * 0.35) && (baseline_crt < (counterfull * 0.9)))
                {
                    tkreslult.TKreslult1 = true;
                }
                else
                {
                    if ((baseline_crt < counterfull * 0.35))
                    {
                        direction += "调小分辨率 ";
                    }
                    else
                    {
                        direction += "调大分辨率 ";

                    }
                    tkreslult.TKreslult1 = false;
                }

            }


            // Check 2: the F0 estimate must be strictly below the capacitance limit, which is 20
            // for type 0, 32 for types 1 and 2, and 48 for type 3.
            tkreslult.TKreslultvalue2 = (ushort)max_data;
            if (max_data < _20PF_MAX)
            {
                tkreslult.TKreslult2 = true;
            }
            else
            {
                tkreslult.TKreslult2 = false;
            }

            tkreslult.TKreslultvalue3 = (ushort)Noiseform;
            // Check 3 passes at a ratio of 5 or more; unlike checks 4 and 5, the comparison is
            // inclusive.
            if (Noiseform >= SNR_MIN)
            {
                tkreslult.TKreslult3 = true;
            }
            else
            {
                tkreslult.TKreslult3 = false;
            }
            tkreslult.TKreslultvalue4 = (ushort)data_modify;
            // Check 4: the per-mille change must exceed 5, so the example value of 80 passes.
            if (data_modify > Noisefoem_MIN)
            {
                tkreslult.TKreslult4 = true;
            }
            else
            {
                tkreslult.TKreslult4 = false;
            }
            tkreslult.TKreslultvalue5 = (ushort)SNR;
            // Check 5 compares the signal with five times the noise. With noise 25, a signal of
            // 120 is below 125 and fails, in line with check 3 failing at ratio 4.
            if (SNR > (DIFF_MIN_1))
            {
                tkreslult.TKreslult5 = true;
            }
            else
            {
                tkreslult.TKreslult5 = false;
            }
            // Adds the hint to lower resolution or lengthen the scan time when check 3 fails.
            if ((tkreslult.TKreslult3 == false) || (tkreslult.TKreslult3 == false) || (tkreslult.TKreslult3 == false))
            {
                direction += "调小分辨率或者增加扫描时间 ";
            }


            tkreslult.TKreslultvalue6 = (ushort)dit;
            // Check 6 accepts TKCFGvalue6 within DATA_MIN to DATA_MAX inclusive: 3 to 12 for type
            // 0 and 0 to 128 for the others. A failing value above the minimum must lie above the
            // maximum, so it gets the increase-resolution hint; otherwise it gets the
            // decrease-resolution hint.
            if ((dit >= DATA_MIN) && (dit <= DATA_MAX))
            {
                tkreslult.TKreslult6 = true;
            }
            else
            {
                if (dit > DATA_MIN)
                {
                    direction += "调大分辨率 ";
                }
                else
                {
                    direction += "调小分辨率 ";
                }
                tkreslult.TKreslult6 = false;
            }
            string cp_data = counterfull.ToString();
            string cp_data1 = _20PF_MAX.ToString();
            string snr_data = SNR_MIN.ToString();
            string wd_data = Noisefoem_MIN.ToString();
            string wdd_data = DIFF_MIN_1.ToString();
            string data1 = DATA_MIN.ToString();
            string data2 = DATA_MAX.ToString();
            // The summary is written whether the checks pass or not. It lists the full-scale
            // count, the capacitance limit, the ratio minimum, DIFF_MIN_1 as the required change,
            // and the data range.
            tkreslult.TKDefiningCondition = "当前参数满度值：" + cp_data + "  CP电容要求:<" + cp_data1 + "PF  信噪比要求: >" + snr_data + "  变化量要求: > " + wdd_data + " 数据修正值：" + data1 + "《N《" + data2 + " ";
            // The six flags stay in tkreslult either way, so on a false return the caller can see
            // which check failed.
            if (tkreslult.TKreslult1 && tkreslult.TKreslult2 && tkreslult.TKreslult3 && tkreslult.TKreslult4 && tkreslult.TKreslult5 && tkreslult.TKreslult6)
            {
                return (true);
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Same scoring as the overload above, except that the chip family is read from the bytes
        /// of IC_tpye before any sample is read.
        /// </summary>
        public static bool SOCAPI_SingleChannelDebug(int language,
                                                    string IC_tpye,
                                                    ushort[] uParSettingSingleChannel,
                                                    ref TKCFG tkcfg,
                                                    ushort[] baseline,
                                                    ushort[] rawdata,
                                                    ref TKReslult tkreslult
                                                    )
        {
            int FULL_SCALE = 2048;
            int CAP_MAX = 20, NOISE_MAX = 5, DELTA_MODIFY = 5;
            int TK_AFE31XX_20PF_MIN = 3, TK_AFE31XX_32PF_MIN = 12;
            long baseline_crt = 0, ave_diffvalue = 0, max_mindiffvalue = 0, diffvalue = 0;
            long SNR = 0, data_modify = 0, max_data = 0, min_data = 65535, Noiseform = 0;
            string direction = "调节方向：";
            int len = (int)(baseline.Length / 3);
            int Bit_type = 0;
            max_data = 0;


            ushort reset_type = 0;

            reset_type = uParSettingSingleChannel[10];

            // Encoding.Default maps ASCII characters to one byte each, so for ASCII names the byte
            // offsets equal the character offsets.
            byte[] chip_byte = System.Text.Encoding.Default.GetBytes(IC_tpye);
            // Looks for ':' at byte 1 and then tests the bytes three places past it. If neither
            // byte 1 nor byte 2 holds ':', Bit_type stays 0. The && chains stop at the first
            // mismatch, but a name too short for a byte that is read throws
            // IndexOutOfRangeException.
            if (chip_byte[1] == ':')
            {
                // '9', '5', 'F' at bytes 4 to 6 alone select type 3, and this is tested before the
                // longer patterns.
                if ((chip_byte[4] == '9') && (chip_byte[5] == '5') && (chip_byte[6] == 'F'))
                {
                    Bit_type = 3;
                }
                else if ((chip_byte[4] == '9') && (chip_byte[5] == '2') && (chip_byte[6] == 'F') && (chip_byte[7] == '8') && (chip_byte[9] == '4'))
                {
                    Bit_type = 2;
                }
                else if ((chip_byte[4] == '9') && (chip_byte[5] == '3') && (chip_byte[6] == 'F') && (chip_byte[7] == '8') && (chip_byte[9] == '3'))
                {
                    Bit_type = 1;
                }
                else if ((chip_byte[4] == '9') && (chip_byte[5] == '2') && (chip_byte[6] == 'F') && (chip_byte[7] == '8') && (chip_byte[9] == '7'))
                {
                    Bit_type = 1;
                }
                else if ((chip_byte[4] == '9') && (chip_byte[5] == '2') && (chip_byte[6] == 'F') && (chip_byte[7] == '8') && (chip_byte[9] == '6'))
                {
                    Bit_type = 1;
                }
                else if ((chip_byte[4] == '9') && (chip_byte[5] == '2') && (chip_byte[6] == 'F') && (chip_byte[7] == '8') && (chip_byte[9] == 'A'))
                {
                    Bit_type = 1;
                }
                else
                {
                    Bit_type = 0;
                }
            }
            else if (chip_byte[2] == ':')
            {
                if ((chip_byte[5] == '9') && (chip_byte[6] == '5') && (chip_byte[7] == 'F'))
                {
                    Bit_type = 3;
                }
                else if ((chip_byte[5] == '9') && (chip_byte[6] == '2') && (chip_byte[7] == 'F') && (chip_byte[8] == '8') && (chip_byte[10] == '4'))
                {
                    Bit_type = 2;
                }
                else if ((chip_byte[5] == '9') && (chip_byte[6] == '3') && (chip_byte[7] == 'F') && (chip_byte[8] == '8') && (chip_byte[10] == '3'))
                {
                    Bit_type = 1;
                }
                else if ((chip_byte[5] == '9') && (chip_byte[6] == '2') && (chip_byte[7] == 'F') && (chip_byte[8] == '8') && (chip_byte[10] == '7'))
                {
                    Bit_type = 1;
                }
                else if ((chip_byte[5] == '9') && (chip_byte[6] == '2') && (chip_byte[7] == 'F') && (chip_byte[8] == '8') && (chip_byte[10] == '6'))
                {
                    Bit_type = 1;
                }
                else if ((chip_byte[5] == '9') && (chip_byte[6] == '2') && (chip_byte[7] == 'F') && (chip_byte[8] == '8') && (chip_byte[10] == 'A'))
                {
                    Bit_type = 1;
                }
                else
                {
                    Bit_type = 0;
                }
            }



            //求平均值
            for (int i = len / 8; i < (len * 7 / 8); i++)
            {
                baseline_crt += rawdata[i];
            }
            // The same precondition holds: baseline needs at least 6 elements, or this divisor is
            // 0.
            baseline_crt /= (len * 6 / 8);
            //求 差值的平均值
            diffvalue = 0;
            for (int i = len / 8; i < (len * 7 / 8); i++)
            {
                diffvalue = rawdata[i] - baseline_crt;
                ave_diffvalue += Math.Abs(diffvalue);
            }
            ave_diffvalue /= (len * 6 / 8);

            if (ave_diffvalue < 5) ave_diffvalue = 5;

            //平均值的差值的最大值与最小值的和
            diffvalue = 0;
            min_data = 65535;
            for (int i = len / 8; i < (len * 7 / 8); i++)
            {
                if (Math.Abs(rawdata[i] - baseline_crt) < ave_diffvalue * 9)
                {
                    if ((rawdata[i] - baseline_crt) > diffvalue) { diffvalue = (Int16)(rawdata[i] - baseline_crt); }
                    if ((rawdata[i] - baseline_crt) < min_data) { min_data = (Int16)(rawdata[i] - baseline_crt); }
                }
            }
            diffvalue = Math.Abs(diffvalue);
            min_data = Math.Abs(min_data);

            max_mindiffvalue = (diffvalue + min_data) / 2;
            for (int i = len * 10 / 8; i < (len * 14 / 8); i++)
            {
                // Needs rawdata of at least len*14/8 samples, as in the other overload.
                SNR += (Int16)(rawdata[i] - baseline_crt);
            }
            if (SNR > 0)
            {
                SNR /= (len * 4 / 8);
            }
            else
            {
                SNR = 0;
            }

            if (max_mindiffvalue <= 15)
            {
                max_mindiffvalue = 15;
            }
            Noiseform = SNR / max_mindiffvalue;
            if (baseline_crt > 0)
            {
                data_modify = SNR * 1000 / baseline_crt;
            }
            else
            {
                data_modify = 0;
            }
            uint dit;
            dit = (uint)tkcfg.TKCFGvalue6;
            // DIFF_MIN_1 starts at 0 and gets its real value inside the chip branch.
            int counterfull = 0, _20PF_MAX = 0, SNR_MIN = 0, Noisefoem_MIN = 0, DIFF_MIN_1 = (int)(max_mindiffvalue) * SNR_MIN;
            int DATA_MIN = 0, DATA_MAX = 0;
            double[] KK = null;

            if (Bit_type == 3)
            {
                FULL_SCALE = 4000;
                CAP_MAX = 48;
                TK_AFE31XX_32PF_MIN = 128;
                TK_AFE31XX_20PF_MIN = 0;
                counterfull = (tkcfg.TKCFGvalue4 * (int)FULL_SCALE / (tkcfg.TKCFGvalue1 + 1));
                _20PF_MAX = CAP_MAX;
                SNR_MIN = NOISE_MAX;
                Noisefoem_MIN = DELTA_MODIFY;
                DIFF_MIN_1 = (int)(max_mindiffvalue) * SNR_MIN;
                DATA_MIN = TK_AFE31XX_20PF_MIN;
                DATA_MAX = TK_AFE31XX_32PF_MIN;
                KK = new double[] { 0.6, 0.7, 0.8, 0.9, 1.0, 1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.7, 1.8, 1.9, 2.0, 2.1 };

            }
            else if (Bit_type == 2)
            {
                FULL_SCALE = 2000;
                CAP_MAX = 32;
                TK_AFE31XX_32PF_MIN = 128;
                TK_AFE31XX_20PF_MIN = 0;
                counterfull = (tkcfg.TKCFGvalue4 * (int)FULL_SCALE / (tkcfg.TKCFGvalue1 + 1));
                _20PF_MAX = CAP_MAX;
                SNR_MIN = NOISE_MAX;
                Noisefoem_MIN = DELTA_MODIFY;
                DIFF_MIN_1 = (int)(max_mindiffvalue) * SNR_MIN;
                DATA_MIN = TK_AFE31XX_20PF_MIN;
                DATA_MAX = TK_AFE31XX_32PF_MIN;
                KK = new double[] { 0.6, 0.7, 0.8, 0.9, 1.0, 1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.7, 1.8, 1.9, 2.0, 2.1 };
            }
            else if (Bit_type == 1)
            {

                FULL_SCALE = 3000;
                CAP_MAX = 32;
                TK_AFE31XX_32PF_MIN = 128;
                TK_AFE31XX_20PF_MIN = 0;
                counterfull = (tkcfg.TKCFGvalue4 * (int)FULL_SCALE / (tkcfg.TKCFGvalue1 + 1));
                _20PF_MAX = CAP_MAX;
                SNR_MIN = NOISE_MAX;
                Noisefoem_MIN = DELTA_MODIFY;
                DIFF_MIN_1 = (int)(max_mindiffvalue) * SNR_MIN;
                DATA_MIN = TK_AFE31XX_20PF_MIN;
                DATA_MAX = TK_AFE31XX_32PF_MIN;
                KK = new double[] { 0.6, 0.7, 0.8, 0.9, 1.0, 1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.7, 1.8, 1.9, 2.0, 2.1 };

            }
            else if (Bit_type == 0)
            {

                // An unrecognised name lands here, so in this overload one of the four branches
                // always runs and KK is always set.
                counterfull = (tkcfg.TKCFGvalue4 * (int)FULL_SCALE / (tkcfg.TKCFGvalue1 + 1));
                _20PF_MAX = CAP_MAX;
                SNR_MIN = NOISE_MAX;
                Noisefoem_MIN = DELTA_MODIFY;
                DIFF_MIN_1 = (int)(max_mindiffvalue) * SNR_MIN;
                DATA_MIN = TK_AFE31XX_20PF_MIN;
                DATA_MAX = TK_AFE31XX_32PF_MIN;
                KK = new double[] { 0.8, 0.9, 1.0, 1.1, 1.2, 1.3, 1.4, 1.6 };
            }

            //F0测试
            double F0_T = 0;

            if (Bit_type == 3)
            {

                F0_T = (baseline_crt * tkcfg.TKCFGvalue2 * 0.8 / counterfull) + (int)(dit) * 1.6;
                F0_T /= (32.00000000 * KK[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1));
                if (reset_type != 0)
                {
                    max_data = (long)F0_T * 2;
                }
                else
                {
                    max_data = (long)F0_T;
                }
                tkreslult.TKreslultvalue1 = (ushort)baseline_crt;
                if (baseline_crt < counterfull * 0.8)
                {
                    tkreslult.TKreslult1 = true;
                }
                else
                {
                    if (baseline_crt > (counterfull * 0.8))
                    {
                        direction += "调大分辨率 ";
                    }
                    tkreslult.TKreslult1 = false;
                }
            }
            else if (Bit_type == 2)
            {
                F0_T = (baseline_crt * tkcfg.TKCFGvalue2 / counterfull) + (int)(dit) * 2;
                F0_T /= (16.00000000 * KK[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1));

                if (reset_type != 0)
                {
                    max_data = (long)F0_T * 2;
                }
                else
                {
                    max_data = (long)F0_T;
                }
                tkreslult.TKreslultvalue1 = (ushort)baseline_crt;
                if (baseline_crt < counterfull * 0.8)
                {
                    tkreslult.TKreslult1 = true;
                }
                else
                {
                    if (baseline_crt > (counterfull * 0.8))
                    {
                        direction += "调大分辨率 ";
                    }
                    tkreslult.TKreslult1 = false;
                }
            }
            else if (Bit_type == 1)
            {
                F0_T = (baseline_crt * tkcfg.TKCFGvalue2 / counterfull) + (int)(dit) * 2;
                F0_T /= (24.00000000 * KK[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1));

                if (reset_type != 0)
                {
                    max_data = (long)F0_T * 2;
                }
                else
                {
                    max_data = (long)F0_T;
                }
                tkreslult.TKreslultvalue1 = (ushort)baseline_crt;
                if (baseline_crt < counterfull * 0.8)
                {
                    tkreslult.TKreslult1 = true;
                }
                else
                {
                    if (baseline_crt > (counterfull * 0.8))
                    {
                        direction += "调大分辨率 ";
                    }
                    tkreslult.TKreslult1 = false;
                }
            }
            else if (Bit_type == 0)
            {
                // The numerator is entirely integer arithmetic, so the baseline term and the dit
                // term are each truncated before the floating-point division.
                F0_T = (baseline_crt * tkcfg.TKCFGvalue2 * 125 / 10 / counterfull) + (int)(dit) * 75 / 10;
                F0_T /= (16.00000000 * KK[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1));

                if (reset_type != 0)
                {
                    max_data = (long)F0_T * 2;
                }
                else
                {
                    max_data = (long)F0_T;
                }
                tkreslult.TKreslultvalue1 = (ushort)baseline_crt;
                if ((baseline_crt > counterfull * 0.35) && (baseline_crt < (counterfull * 0.9)))
                {
                    tkreslult.TKreslult1 = true;
                }
                else
                {
                    if ((baseline_crt < counterfull * 0.35))
                    {
                        direction += "调小分辨率 ";
                    }
                    else
                    {
                        direction += "调大分辨率 ";

                    }
                    tkreslult.TKreslult1 = false;
                }

            }


            // Check 2 uses the CAP_MAX chosen for the detected family.
            tkreslult.TKreslultvalue2 = (ushort)max_data;
            if (max_data < _20PF_MAX)
            {
                tkreslult.TKreslult2 = true;
            }
            else
            {
                tkreslult.TKreslult2 = false;
            }

            tkreslult.TKreslultvalue3 = (ushort)Noiseform;
            if (Noiseform >= SNR_MIN)
            {
                tkreslult.TKreslult3 = true;
            }
            else
            {
                tkreslult.TKreslult3 = false;
            }
            tkreslult.TKreslultvalue4 = (ushort)data_modify;
            if (data_modify > Noisefoem_MIN)
            {
                tkreslult.TKreslult4 = true;
            }
            else
            {
                tkreslult.TKreslult4 = false;
            }
            tkreslult.TKreslultvalue5 = (ushort)SNR;
            // Strictly greater: a signal exactly equal to five times the noise fails.
            if (SNR > (DIFF_MIN_1) )
            {
                tkreslult.TKreslult5 = true;
            }
            else
            {
                 tkreslult.TKreslult5 = false;
            }
            if ((tkreslult.TKreslult3 == false) || (tkreslult.TKreslult3 == false) || (tkreslult.TKreslult3 == false))
            {
                direction += "调小分辨率或者增加扫描时间 ";
            }


            tkreslult.TKreslultvalue6 = (ushort)dit;
            if ((dit >= DATA_MIN) && (dit <= DATA_MAX))
            {
                tkreslult.TKreslult6 = true;
            }
            else
            {
                if (dit > DATA_MIN)
                {
                    direction += "调大分辨率 ";
                }
                else
                {
                    direction += "调小分辨率 ";
                }
                tkreslult.TKreslult6 = false;
            }
            string cp_data = counterfull.ToString();
            string cp_data1 = _20PF_MAX.ToString();
            string snr_data = SNR_MIN.ToString();
            string wd_data = Noisefoem_MIN.ToString();
            string wdd_data = DIFF_MIN_1.ToString();
            string data1 = DATA_MIN.ToString();
            string data2 = DATA_MAX.ToString();
            tkreslult.TKDefiningCondition = "当前参数满度值：" + cp_data + "  CP电容要求:<" + cp_data1 + "PF  信噪比要求: >" + snr_data + "  变化量要求: > " + wdd_data + " 数据修正值：" + data1 + "《N《" + data2 + " ";
            // The return value is the AND of all six flags.
            if (tkreslult.TKreslult1 && tkreslult.TKreslult2 && tkreslult.TKreslult3 && tkreslult.TKreslult4 && tkreslult.TKreslult5 && tkreslult.TKreslult6)
            {
                return (true);
            }
            else
            {
                return (false);
            }
        }


        /// <summary>
        /// Measures how much each key's reading moves in every segment of the recording and flags
        /// pairs whose response exceeds 40% of the key's own response. rawdata[i] is key i's
        /// recording, split into channelcount consecutive segments of len = data_len * 2 samples.
        /// In segment j, the mean of one window is the resting level, and the mean rise of a later
        /// window over it becomes entry [i, j].
        /// </summary>
        public static bool SOCAPI_KeyDiagnosis(int language,
                                                int data_len,//数据长度按键数乘以16的整数倍以上    不能低于16
                                                ushort[][] baseline,  //存放按键的基线的矩阵数组
                                                ushort[][] rawdata,    //存放按键数据的矩阵数组
                                                byte channelcount,  //按键数量
                                                byte[] channelnumber, //按键对应的通道
                                                ref string DiagnosticResults, //诊断结果
                                                ref string AdjustmentScheme //调整方案
                                                )
        {
            // Entry [i, j] is key i's mean rise during segment j; the diagonal holds each key's
            // response in its own segment.
            short[,] KEY1_7_toachreg = new short[channelcount, channelcount];
            Int64 SNR1 = 0, SNR2 = 0;
            // Each rawdata[i] must hold at least (channelcount - 1) * len + len * 7 / 8 samples,
            // and data_len must be at least 2 so that len / 4 is nonzero.
            int len = data_len * 2;
            Int16 CC_value = 0;
            // One row is reserved for every ordered key pair, so all flagged pairs fit.
            Byte[,] tk_dig_resault_value = new Byte[channelcount * channelcount, 2];
            int cc_count = 0;

            for (byte i = 0; i < channelcount; i++)
            {
                for (byte j = 0; j < channelcount; j++)
                {
                    //求第一个噪声
                    for (int k = j * len + len / 8; k < (j * len + len * 3 / 8); k++)
                    {
                        // For len 32 this window is samples 4 to 11 of the segment, exactly len /
                        // 4 = 8 samples.
                        SNR2 += rawdata[i][k];
                    }
                    SNR2 /= (len / 4);
                    //求第二个噪声
                    for (int k = j * len + len * 5 / 8; k < (j * len + len * 7 / 8); k++)
                    {
                        // The resting level is cast to ushort and each difference is truncated to
                        // Int16, so readings below rest pull the mean down.
                        SNR1 += (Int16)(rawdata[i][k] - (ushort)SNR2);
                    }
                    SNR1 /= (len / 4);
                    //数据赋值
                    KEY1_7_toachreg[i, j] = (short)SNR1;
                    // Both accumulators are cleared so that each segment is measured on its own.
                    SNR1 = 0;
                    SNR2 = 0;
                }
            }
            //CC计算
            for (Byte i = 0; i < channelcount; i++)
            {
                for (Byte j = 0; j < channelcount; j++)
                {
                    if (i != j)
                    {
                        // A key whose own response is zero or below is skipped for its whole row,
                        // which also keeps the divisor nonzero.
                        if (KEY1_7_toachreg[i, i] > 0)
                        {
                            // Example: own response 200 and segment response 90 give 90 * 100 /
                            // 200 = 45, which is over 40 and flagged; 80 gives exactly 40 and is
                            // not. Pairs are ordered, so (i, j) and (j, i) are judged separately.
                            CC_value = (Int16)(KEY1_7_toachreg[i, j] * 100 / KEY1_7_toachreg[i, i]);
                            if (CC_value > 40)
                            {
                                // Channel numbers from channelnumber are stored rather than matrix
                                // indexes, so channelnumber must hold channelcount entries.
                                tk_dig_resault_value[cc_count, 0] = channelnumber[i];
                                tk_dig_resault_value[cc_count, 1] = channelnumber[j];
                                cc_count++;
                            }
                        }
                    }
                }
            }
            if (cc_count == 0)
            {
                // On success, both strings are overwritten.
                DiagnosticResults = " 各按键相互影响小，诊断通过";
                AdjustmentScheme = " 无需调整";
                return (true);
            }
            else
            {
                // On failure AdjustmentScheme is overwritten, but DiagnosticResults is appended
                // to, so any text the caller passed in stays at its front.
                AdjustmentScheme = "调整走线，修改";
                for (int o = 0; o < cc_count; o++)
                {
                    // Each flagged pair is listed in both strings as TK followed by the two
                    // channel numbers, in the order found.
                    DiagnosticResults += "TK" + tk_dig_resault_value[o, 0] + "和" + tk_dig_resault_value[o, 1] + "，";
                    AdjustmentScheme += "TK" + tk_dig_resault_value[o, 0] + "和" + tk_dig_resault_value[o, 1] + "，";
                }
                DiagnosticResults += " 相互影响大";
                AdjustmentScheme += "感应器件的距离";
                return (false);

            }
        }
    }

}
