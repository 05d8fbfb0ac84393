/*
 * Checks touch-key sample buffers against a set of pass/fail limits and builds a text summary of
 * those limits. Both SOCAPI_SingleChannelDebug overloads follow the same steps on a single
 * channel's rawdata: average a quiet segment into a baseline, measure its noise, and average the
 * change in a later segment. They then apply chip-type constants and the TKCFG register bytes to
 * estimate a capacitance value, and record six measurement/flag pairs in the caller's TKReslult.
 * One overload takes the type as an argument; the other derives it from bytes of the IC_tpye
 * string. SOCAPI_KeyDiagnosis works on rows of multi-channel data: it flags ordered channel pairs
 * whose change exceeds 40% of the first channel's own change.
 */
using System;
using System.Text;

namespace Touch_Key_Algorithm
{
    /// <summary>
    /// Holds only static methods and no fields, so calls share no state and may be made in any
    /// order; each call works only on its arguments and returns results through its return value
    /// and ref parameters.
    /// </summary>
    public class TKAlgorithmClass
    {
#region
        /// <summary>
        /// Register bytes read by the single-channel check: TKCFGvalue1 plus one divides both the
        /// full-scale value and the correction divisor, TKCFGvalue2 scales the baseline,
        /// TKCFGvalue3 indexes the correction table, TKCFGvalue4 scales the full-scale value and
        /// TKCFGvalue6 is range-checked directly.
        /// </summary>
        public struct TKCFG
        {
            /// <summary>
            /// Always used as (TKCFGvalue1 + 1), so 0 is a valid value and never gives a zero
            /// divisor; for example 3 gives a divisor of 4.
            /// </summary>
            public byte TKCFGvalue1;
            public byte TKCFGvalue2;
            /// <summary>
            /// Indexes Correct_Value_1, which has 16 entries for types 1 to 6 and 8 entries for
            /// type 0; a larger value makes the lookup throw IndexOutOfRangeException.
            /// </summary>
            public byte TKCFGvalue3;
            /// <summary>
            /// Zero here makes Capacitance_Free zero, and the long-integer divisions by it in types
            /// 0, 1, 2 and 6 then throw DivideByZeroException.
            /// </summary>
            public byte TKCFGvalue4;
            public byte TKCFGvalue5;
            /// <summary>
            /// Copied unchanged into diff_value_x16 and TKreslultvalue6; it is both added into the
            /// capacitance estimate and checked against the type's DataAjust to N_threhold range.
            /// </summary>
            public byte TKCFGvalue6;
        }
        /// <summary>
        /// Six measurement/flag pairs filled by SOCAPI_SingleChannelDebug, plus label strings that
        /// the caller supplies and the assembled limits text TKDefiningCondition; the method
        /// returns true only when all six flags are true.
        /// </summary>
        public struct TKReslult
        {
            /// <summary>
            /// Mean raw count over the middle of the first rawdata segment, cast to 16 bits.
            /// </summary>
            public UInt16 TKreslultvalue1;
            /// <summary>
            /// For type 0 true when that mean lies strictly between 35% and 90% of
            /// Capacitance_Free; for types 1 to 6 true when it lies below 80%.
            /// </summary>
            public bool TKreslult1;
            //CP
            public UInt16 TKreslultvalue2;
            /// <summary>
            /// True when cp_valu is below CP_Limit, which every handled type sets to 140.
            /// </summary>
            public bool TKreslult2;
            //SNR
            public UInt16 TKreslultvalue3;
            /// <summary>
            /// True when that ratio is SNR_Limit (5) or more.
            /// </summary>
            public bool TKreslult3;
            /// <summary>
            /// Result_CP, the change expressed in thousandths of the baseline mean.
            /// </summary>
            public UInt16 TKreslultvalue4;
            /// <summary>
            /// True when Result_CP exceeds DiffValue, which every handled type sets to 5.
            /// </summary>
            public bool TKreslult4;
            /// <summary>
            /// diff_value, the mean change over the second window; a zero or negative sum is
            /// reported as 0.
            /// </summary>
            public UInt16 TKreslultvalue5;
            /// <summary>
            /// True when diff_value exceeds SCNR, which is five times the noise amplitude.
            /// </summary>
            public bool TKreslult5;
            //set_N
            public UInt16 TKreslultvalue6;
            /// <summary>
            /// True when TKCFGvalue6 lies inclusively within the type's DataAjust to N_threhold
            /// range.
            /// </summary>
            public bool TKreslult6;
            /// <summary>
            /// Output text of the limits in force; the first overload builds it from the caller's
            /// label fields below, the second from fixed labels.
            /// </summary>
            public string TKDefiningCondition;
            /// <summary>
            /// Label read, never written, by the first overload and placed in front of the
            /// Capacitance_Free number; CPCapability, SNR, DiffValue and DataAjustValue likewise
            /// precede CP_Limit, SNR_Limit, SCNR and DataAjust, in that order.
            /// </summary>
            public string condinformation;
            public string CPCapability;
            public string SNR;
            /// <summary>
            /// This label is followed by SCNR, the change threshold derived from noise, rather than
            /// by the DiffValue limit of 5.
            /// </summary>
            public string DiffValue;
            public string DataAjustValue;
        }


        /// <summary>
        /// 单通道调试
        /// </summary>
        /// <param name="bIsArm">DLL接口仅对STM32</param>
        /// <param name="language">DEBUG界面界面语言</param>
        /// <param name="IC_tpye">DEBUG界面界选择</param>
        /// <param name="uParSettingSingleChannel">当前界面设置寄存器</param>
        /// <param name="tkcfg">当前RAM中TKCFG的值</param>
        /// <param name="baseline">当前RAM中Bseline的值</param>
        /// <param name="rawdata">当前RAM中Rawdata的值</param>
        /// <param name="tkreslult">返回的结果集</param>
        /// <param name="type">IC类型</param>
        public static bool SOCAPI_SingleChannelDebug(bool bIsArm, int language, string IC_tpye, UInt16[] uParSettingSingleChannel, ref TKCFG tkcfg, UInt16[] baseline, UInt16[] rawdata, ref TKReslult tkreslult, int type = 0)
        {
            // Base multiplier for Capacitance_Free; type 0 keeps 2048 and the other types replace
            // it: 3000 for type 1, 2000 for 2, 4000 for 3, 6000 for 4, 8000 for 5 and 2500 for 6.
            int FormularParam = 2048;// 分辨率计算参数

            // Becomes CP_Limit for every handled type; cp_valu must stay below it to pass.
            int Capacitance_MIN = 140;
            // Becomes SNR_Limit; it is also the factor that multiplies the noise amplitude into
            // SCNR.
            int SCNR_value = 5;
            int varianceValue = 5;  //可容忍的数据差异值
            // Allowed TKCFGvalue6 range for type 0 is 3 to 12; every other type lowers the minimum
            // to 0 and raises the maximum.
            int TKCFG_value6_min = 3;
            int TKCFG_value6_max = 12;

            int Capacitance_Free;
            int CP_Limit;
            int SNR_Limit;
            int SCNR;
            int DiffValue;
            int N_threhold;
            int DataAjust;
            double dResult_SingleChn;
            long baseline_value = 0;
            long diff_value = 0;
            long ABS_value = 0;
            long diffvalue = 0;
            long diffvalue_max = 0;
            long diffvalue_min = 65535;
            long Result_CP = 0;
            long Result_SNR = 0;
            long cp_valu = 0;
            long diff_value_x16 = 0;

            string out_value = "";
            out_value = "调节方向：";


            // baseline is read only for its length: a third of it is taken as the segment length
            // L, and rawdata must hold at least 14L/8 samples for the change loop. For example,
            // baseline.Length 2400 gives L 800 and requires 1400 rawdata samples.
            int Rawdata_length = baseline.Length / 3;
            int temp_type = type;//计算公式的传参区分

            UInt16 isFloatPara = 0;

            // A non-zero value doubles cp_valu in whichever type branch runs; the array must have
            // at least 11 entries.
            isFloatPara = uParSettingSingleChannel[10] ;


            byte[] buffer1 = Encoding.Default.GetBytes(IC_tpye);

            //计算平均值
            for (int i = Rawdata_length / 8; i < Rawdata_length * 7 / 8; i++)
            {
                // The window skips the first and last eighth of the first segment: for L 800 it
                // sums indices 100 to 699 and then divides by L*6/8 = 600 in integer arithmetic.
                baseline_value += rawdata[i];
            }
            baseline_value /= Rawdata_length * 6 / 8;
            diffvalue = 0;

            for (int i = Rawdata_length / 8; i < Rawdata_length * 7 / 8; i++)
            {
                diffvalue = rawdata[i] - baseline_value;
                // Mean absolute deviation over the same window; it sets the outlier cut used when
                // the noise peaks are found.
                ABS_value += Math.Abs(diffvalue);
            }
            ABS_value /= Rawdata_length * 6 / 8;
            // With the floor of 5, the outlier cut below never drops under 45 counts, so very
            // quiet data still keeps its samples.
            if (ABS_value < 5)
                ABS_value = 5;   //可容忍的数据差异值

            diffvalue = 0;
            diffvalue_min = 65535;
            for (int i = Rawdata_length / 8; i < Rawdata_length * 7 / 8; i++)
            {
                // Samples that deviate by 9 times ABS_value or more are skipped as outliers; with
                // ABS_value 10, deviations of 90 and above are ignored.
                if((Math.Abs(rawdata[i] - baseline_value)) < (ABS_value * 9))
                {
                    // diffvalue starts at 0, so it tracks the largest upward deviation and never
                    // goes below 0; diffvalue_min starts at 65535, so the first accepted sample
                    // replaces it.
                    if ((rawdata[i] - baseline_value) > diffvalue)
                    {
                        diffvalue = (Int16)(rawdata[i] - baseline_value);
                    }
                    if ((rawdata[i] - baseline_value) < diffvalue_min)
                    {
                        diffvalue_min = (Int16)(rawdata[i] - baseline_value);
                    }
                }
            }

            diffvalue = Math.Abs(diffvalue);
            diffvalue_min = Math.Abs(diffvalue_min);
            // The two peak magnitudes are averaged into the noise amplitude; for example, peaks of
            // +24 and -16 give (24 + 16) / 2 = 20.
            diffvalue_max = (diffvalue + diffvalue_min) / 2;


            //计算边缘地带平均值diff_value
            for (int i = Rawdata_length * 10 / 8; i < Rawdata_length * 14 / 8; i++)
            {
                // Each sample minus the baseline, truncated to 16 bits, is cast to Int16 so that
                // samples below the baseline add negative amounts; for L 800 the window is indices
                // 1000 to 1399.
                diff_value += (Int16)(rawdata[i] - (UInt16)baseline_value);
            }
            // A positive sum is averaged over L*4/8 (400 for L 800); a zero or negative sum
            // becomes 0, so a downward change never counts.
            if (diff_value > 0)
            {
                diff_value /= Rawdata_length * 4 / 8;
            }
            else
            {
                diff_value = 0;
            }

            //门限值
            if (diffvalue_max <= 15)
                diffvalue_max = 15;
            // The noise amplitude is first floored at 15. Then diff_value 300 with noise 20 gives
            // 300 / 20 = 15, and with noise 8 gives 300 / 15 = 20.
            Result_SNR = diff_value / diffvalue_max;

            // A zero baseline leaves Result_CP at 0 rather than dividing; otherwise, for example,
            // 300 * 1000 / 3000 = 100.
            if (baseline_value > 0)
                Result_CP = (diff_value * 1000) / baseline_value;  //因为要*125 所以选择*1000更容易除掉，避免误差

            diff_value_x16 = tkcfg.TKCFGvalue6;

            // These zero defaults stand when type is outside 0 to 6. In that case Correct_Value_1
            // stays null, no estimate is computed, cp_valu stays 0, and TKreslult1 and
            // TKreslultvalue1 keep whatever the caller passed in.
            Capacitance_Free = 0;
            CP_Limit = 0;
            SNR_Limit = 0;
            DiffValue = 0;

            N_threhold = 0;

            // SNR_Limit is still 0 here, so this gives 0; every handled branch recomputes SCNR
            // after setting SNR_Limit.
            SCNR = (int)diffvalue_max * SNR_Limit;

            DataAjust = 0;
            // Correction factors chosen per type and indexed by TKCFGvalue3 when the capacitance
            // estimate is divided.
            double[] Correct_Value_1 = null;

            // Types 1 to 6 all set the same limits and the same 16-entry table; they differ only
            // in FormularParam and the upper TKCFGvalue6 bound.
            if (temp_type == 3)
            {
                FormularParam = 4000;
                // Only type 3 reads bIsArm: the upper bound is 254 when it is true and 128
                // otherwise. Types 4 and 5 always use 254, and types 1, 2 and 6 use 128.
                if (bIsArm)
                {
                    TKCFG_value6_max = 254;
                }
                else
                {
                    TKCFG_value6_max = 128;
                }

                TKCFG_value6_min = 0;
                // For example, TKCFGvalue4 10 and TKCFGvalue1 3 give 10 * 4000 / 4 = 10000.
                Capacitance_Free = (tkcfg.TKCFGvalue4 * FormularParam) / (tkcfg.TKCFGvalue1 + 1);
                CP_Limit = Capacitance_MIN;
                SNR_Limit = SCNR_value;

                SCNR = (int)diffvalue_max * SNR_Limit;

                DiffValue = varianceValue;

                // The minimum becomes 0 and TKCFGvalue6 is a byte, so for these types only the
                // upper bound can fail the range check.
                DataAjust = TKCFG_value6_min;
                N_threhold = TKCFG_value6_max;
                Correct_Value_1 = new double[] { 0.6, 0.7, 0.8, 0.9, 1, 1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.7, 1.8, 1.9, 2, 2.1 };
            }
            else if (temp_type == 4)
            {
                FormularParam = 6000;
                TKCFG_value6_max = 254;

                TKCFG_value6_min = 0;
                Capacitance_Free = (tkcfg.TKCFGvalue4 * FormularParam) / (tkcfg.TKCFGvalue1 + 1);
                CP_Limit = Capacitance_MIN;
                SNR_Limit = SCNR_value;

                SCNR = (int)diffvalue_max * SNR_Limit;

                DiffValue = varianceValue;

                DataAjust = TKCFG_value6_min;
                N_threhold = TKCFG_value6_max;
                Correct_Value_1 = new double[] { 0.6, 0.7, 0.8, 0.9, 1, 1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.7, 1.8, 1.9, 2, 2.1 };
            }
            else if (temp_type == 5)
            {
                FormularParam = 8000;
                TKCFG_value6_max = 254;

                TKCFG_value6_min = 0;
                Capacitance_Free = (tkcfg.TKCFGvalue4 * FormularParam) / (tkcfg.TKCFGvalue1 + 1);
                CP_Limit = Capacitance_MIN;
                SNR_Limit = SCNR_value;

                SCNR = (int)diffvalue_max * SNR_Limit;

                DiffValue = varianceValue;

                DataAjust = TKCFG_value6_min;
                N_threhold = TKCFG_value6_max;
                Correct_Value_1 = new double[] { 0.6, 0.7, 0.8, 0.9, 1, 1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.7, 1.8, 1.9, 2, 2.1 };
            }
            else if (temp_type == 6)
            {
                FormularParam = 2500;
                TKCFG_value6_max = 128;

                TKCFG_value6_min = 0;
                Capacitance_Free = (tkcfg.TKCFGvalue4 * FormularParam) / (tkcfg.TKCFGvalue1 + 1);
                CP_Limit = Capacitance_MIN;
                SNR_Limit = SCNR_value;

                SCNR = (int)diffvalue_max * SNR_Limit;

                DiffValue = varianceValue;

                DataAjust = TKCFG_value6_min;
                N_threhold = TKCFG_value6_max;
                Correct_Value_1 = new double[] { 0.6, 0.7, 0.8, 0.9, 1, 1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.7, 1.8, 1.9, 2, 2.1 };
            }
            else if (temp_type == 2)
            {

                FormularParam = 2000;
                TKCFG_value6_max = 128;

                TKCFG_value6_min = 0;
                Capacitance_Free = (tkcfg.TKCFGvalue4 * FormularParam) / (tkcfg.TKCFGvalue1 + 1);
                CP_Limit = Capacitance_MIN;
                SNR_Limit = SCNR_value;

                SCNR = (int)diffvalue_max * SNR_Limit;

                DiffValue = varianceValue;

                DataAjust = TKCFG_value6_min;
                N_threhold = TKCFG_value6_max;
                Correct_Value_1 = new double[] { 0.6, 0.7, 0.8, 0.9, 1, 1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.7, 1.8, 1.9, 2, 2.1 };
            }
            else if (temp_type == 1)
            {

                FormularParam = 3000;
                TKCFG_value6_max = 128;

                TKCFG_value6_min = 0;
                Capacitance_Free = (tkcfg.TKCFGvalue4 * FormularParam) / (tkcfg.TKCFGvalue1 + 1);
                CP_Limit = Capacitance_MIN;
                SNR_Limit = SCNR_value;

                SCNR = (int)diffvalue_max * SNR_Limit;

                DiffValue = varianceValue;

                DataAjust = TKCFG_value6_min;
                N_threhold = TKCFG_value6_max;
                Correct_Value_1 = new double[] { 0.6, 0.7, 0.8, 0.9, 1, 1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.7, 1.8, 1.9, 2, 2.1 };
            }
            else if (temp_type == 0)
            {
                // Type 0 keeps FormularParam 2048 and the 3 to 12 range; for example, TKCFGvalue4
                // 10 and TKCFGvalue1 3 give 10 * 2048 / 4 = 5120.
                Capacitance_Free = (tkcfg.TKCFGvalue4 * FormularParam) / (tkcfg.TKCFGvalue1 + 1);
                CP_Limit = Capacitance_MIN;
                SNR_Limit = SCNR_value;

                SCNR = (int)diffvalue_max * SNR_Limit;

                DiffValue = varianceValue;

                DataAjust = TKCFG_value6_min;
                N_threhold = TKCFG_value6_max;
                // This eight-entry table is the only one for type 0, so a TKCFGvalue3 above 7
                // throws when the estimate is divided.
                Correct_Value_1 = new double[] { 0.8, 0.9, 1, 1.1, 1.2, 1.3, 1.4, 1.6 };
            }


            dResult_SingleChn = 0;

            if (temp_type == 3)
            {
                // Types 3, 4 and 5 share this floating-point form and differ only in the divisor
                // constant 32, 48 or 64. For example, baseline 3000, TKCFGvalue2 4,
                // Capacitance_Free 10000 and TKCFGvalue6 8 give 0.96 + 12.8 = 13.76.
                dResult_SingleChn = ((baseline_value * tkcfg.TKCFGvalue2) * 0.8) / Capacitance_Free + diff_value_x16 * 1.6;
                // Dividing by 32 * Correct / (TKCFGvalue1 + 1) multiplies by (TKCFGvalue1 + 1) /
                // (32 * Correct); with entry 1.0 and TKCFGvalue1 3 the divisor is 8, so 13.76
                // becomes 1.72.
                dResult_SingleChn /= 32 * Correct_Value_1[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1);

                if ((isFloatPara) != 0)
                {
                    // The cast applies before the doubling, so the fraction is dropped first: 1.72
                    // becomes 1 and then 2.
                    cp_valu = (long)dResult_SingleChn * 2;
                }
                else
                {
                    cp_valu = (long)dResult_SingleChn;
                }

                tkreslult.TKreslultvalue1 = (UInt16)baseline_value;
                // The resolution hint is added only when the mean is strictly above 80%; a mean
                // exactly at 80% fails without a hint.
                if (baseline_value < (Capacitance_Free * 0.8))
                {
                    tkreslult.TKreslult1 = true;
                }

                else
                {
                    if (baseline_value > (Capacitance_Free * 0.8))
                    {
                        out_value += "调大分辨率 ";
                    }
                    tkreslult.TKreslult1 = false;
                }
            }
            else if (temp_type == 4)
            {
                dResult_SingleChn = ((baseline_value * tkcfg.TKCFGvalue2) * 0.8) / Capacitance_Free + diff_value_x16 * 1.6;
                dResult_SingleChn /= 48 * Correct_Value_1[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1);

                if ((isFloatPara) != 0)
                {
                    cp_valu = (long)dResult_SingleChn * 2;
                }
                else
                {
                    cp_valu = (long)dResult_SingleChn;
                }

                tkreslult.TKreslultvalue1 = (UInt16)baseline_value;
                if (baseline_value < (Capacitance_Free * 0.8))
                {
                    tkreslult.TKreslult1 = true;
                }
                else
                {
                    if (baseline_value > (Capacitance_Free * 0.8))
                    {
                        out_value += "调大分辨率 ";
                    }
                    tkreslult.TKreslult1 = false;
                }
            }
            else if (temp_type == 5)
            {
                dResult_SingleChn = ((baseline_value * tkcfg.TKCFGvalue2) * 0.8) / Capacitance_Free + diff_value_x16 * 1.6;
                dResult_SingleChn /= 64 * Correct_Value_1[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1);

                if ((isFloatPara) != 0)
                {
                    cp_valu = (long)dResult_SingleChn * 2;
                }
                else
                {
                    cp_valu = (long)dResult_SingleChn;
                }

                tkreslult.TKreslultvalue1 = (UInt16)baseline_value;
                if (baseline_value < (Capacitance_Free * 0.8))
                {
                    tkreslult.TKreslult1 = true;
                }
                else
                {
                    if (baseline_value > (Capacitance_Free * 0.8))
                    {
                        out_value += "调大分辨率 ";
                    }
                    tkreslult.TKreslult1 = false;
                }
            }
            else if (temp_type == 6)
            {
                // For types 6, 2 and 1 the term baseline * TKCFGvalue2 / Capacitance_Free is a
                // long-integer division, so its fraction is dropped before twice TKCFGvalue6 is
                // added. The divisor constants are 20, 16 and 24.
                dResult_SingleChn = ((baseline_value * tkcfg.TKCFGvalue2) / Capacitance_Free + diff_value_x16 * 2);
                dResult_SingleChn /= 20 * Correct_Value_1[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1);

                if ((isFloatPara) != 0)
                {
                    cp_valu = (long)dResult_SingleChn * 2;
                }
                else
                {
                    cp_valu = (long)dResult_SingleChn;
                }

                tkreslult.TKreslultvalue1 = (UInt16)baseline_value;
                if (baseline_value < (Capacitance_Free * 0.8))
                {
                    tkreslult.TKreslult1 = true;
                }
                else
                {
                    if (baseline_value > (Capacitance_Free * 0.8))
                    {
                        out_value += "调大分辨率 ";
                    }
                    tkreslult.TKreslult1 = false;
                }
            }
            else if (temp_type == 2)
            {
                dResult_SingleChn = ((baseline_value * tkcfg.TKCFGvalue2) / Capacitance_Free + diff_value_x16 * 2);
                // Same steps as the type 6 branch with constant 16; FormularParam 2000 gives a
                // smaller Capacitance_Free, so the integer quotient above is larger for the same
                // inputs.
                dResult_SingleChn /= 16 * Correct_Value_1[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1);

                if ((isFloatPara) != 0)
                {
                    cp_valu = (long)dResult_SingleChn * 2;
                }
                else
                {
                    cp_valu = (long)dResult_SingleChn;
                }

                tkreslult.TKreslultvalue1 = (UInt16)baseline_value;
                if (baseline_value < (Capacitance_Free * 0.8))
                {
                    tkreslult.TKreslult1 = true;
                }

                else
                {
                    if (baseline_value > (Capacitance_Free * 0.8))
                    {
                        out_value += "调大分辨率 ";
                    }
                    tkreslult.TKreslult1 = false;
                }
            }
            else if (temp_type == 1)
            {
                // For example, baseline 3000, TKCFGvalue2 4 and Capacitance_Free 7500 give 12000 /
                // 7500 = 1, plus 2 * 8 = 17. The divisor 24 * 1.0 / 4 = 6 then gives 2.83 and
                // cp_valu 2.
                dResult_SingleChn = ((baseline_value * tkcfg.TKCFGvalue2) / Capacitance_Free + diff_value_x16 * 2);
                dResult_SingleChn /= 24 * Correct_Value_1[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1);

                if ((isFloatPara) != 0)
                {
                    cp_valu = (long)dResult_SingleChn * 2;
                }
                else
                {
                    cp_valu = (long)dResult_SingleChn;
                }

                tkreslult.TKreslultvalue1 = (UInt16)baseline_value;
                if (baseline_value < (Capacitance_Free * 0.8))
                {
                    tkreslult.TKreslult1 = true;
                }
                else
                {
                    if (baseline_value > (Capacitance_Free * 0.8))
                    {
                        out_value += "调大分辨率 ";
                    }
                    tkreslult.TKreslult1 = false;
                }
            }
            else if (temp_type == 0)
            {
                // Type 0 computes both terms in long integers, 12.5 times baseline * TKCFGvalue2
                // over Capacitance_Free plus 7.5 times TKCFGvalue6, each truncated. For example,
                // 3000 * 4 * 125 / 10 / 5120 = 29 and 8 * 75 / 10 = 60 give 89.
                dResult_SingleChn = ((baseline_value * tkcfg.TKCFGvalue2) * 125 / 10 / Capacitance_Free + diff_value_x16 * 75 / 10);

                // With TKCFGvalue3 2 (entry 1.0) and TKCFGvalue1 3 the divisor is 16 * 1 / 4 = 4,
                // so 89 becomes 22.25 and cp_valu is 22, or 44 when doubled.
                dResult_SingleChn /= 16 * Correct_Value_1[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1);

                if ((isFloatPara) != 0)
                {
                    cp_valu = (long)dResult_SingleChn * 2;
                }
                else
                {
                    cp_valu = (long)dResult_SingleChn;
                }

                tkreslult.TKreslultvalue1 = (UInt16)baseline_value;
                // For Capacitance_Free 5120 the passing window is 1792 < mean < 4608, with both
                // bounds exclusive.
                if ((baseline_value > (Capacitance_Free * 0.35)) && (baseline_value < (Capacitance_Free * 0.9)))
                {
                    tkreslult.TKreslult1 = true;
                }
                else
                {
                    // A mean exactly at 35% is not below it, so it falls to the other case and
                    // gets the increase hint.
                    if (baseline_value < (Capacitance_Free * 0.35))
                    {
                        out_value += "调小分辨率 ";
                    }
                    else
                    {
                        out_value += "调大分辨率 ";
                    }
                    tkreslult.TKreslult1 = false;
                }
            }
            // The cast keeps only the low 16 bits for the stored value, but the pass test uses the
            // full long value.
            tkreslult.TKreslultvalue2 = (UInt16)cp_valu;
            if (cp_valu < CP_Limit)
            {
                tkreslult.TKreslult2 = true;
            }

            else
            {
                tkreslult.TKreslult2 = false;
            }

            // Stored truncated to 16 bits; the comparison uses the full value.
            tkreslult.TKreslultvalue3 = (UInt16)Result_SNR;
            if (Result_SNR >= SNR_Limit)
            {
                tkreslult.TKreslult3 = true;
            }
            else
            {
                tkreslult.TKreslult3 = false;
            }

            // Stored truncated to 16 bits; with the example above, 100 is stored and passes
            // because it exceeds 5.
            tkreslult.TKreslultvalue4 = (UInt16)Result_CP;
            if (Result_CP > DiffValue)
            {
                tkreslult.TKreslult4 = true;
            }
            else
            {
                tkreslult.TKreslult4 = false;
            }

            tkreslult.TKreslultvalue5 = (UInt16)diff_value;
            // For example, noise 20 gives SCNR 100, so diff_value 300 passes; the floor of 15 on
            // the noise keeps SCNR at least 75.
            if (diff_value > SCNR)
            {
                tkreslult.TKreslult5 = true;
            }
            else
            {
                tkreslult.TKreslult5 = false;
            }

            // A failed SNR check adds its own hint, on top of any hint from the capacitance check.
            if (!tkreslult.TKreslult3)
            {
                out_value += "调小分辨率或者增加扫描时间 ";
            }

            tkreslult.TKreslultvalue6 = (UInt16)diff_value_x16;
            // Both bounds are inclusive, so for type 0 the values 3 through 12 pass.
            if (diff_value_x16 >= DataAjust && diff_value_x16 <= N_threhold)
            {
                tkreslult.TKreslult6 = true;
            }
            else
            {
                // Equality with DataAjust has already passed above, so only values strictly below
                // it get the decrease hint.
                if (diff_value_x16 <= DataAjust)
                {
                    out_value += "调小分辨率 ";
                }
                else
                {
                    out_value += "调大分辨率 ";
                }
                tkreslult.TKreslult6 = false;
            }

            string strCapacitance_Free = Capacitance_Free.ToString();
            string strCapacitance_MIN = CP_Limit.ToString();
            string strSCNR_value = SNR_Limit.ToString();
            string strvarianceValue = DiffValue.ToString();
            string strSCNR = SCNR.ToString();
            string strDataAjust = DataAjust.ToString();
            string strN_threhold = N_threhold.ToString();
            // The labels come from the caller's struct; a null label concatenates as an empty
            // string, leaving only the numbers.
            tkreslult.TKDefiningCondition = tkreslult.condinformation + strCapacitance_Free
                                            + tkreslult.CPCapability + strCapacitance_MIN
                                            + tkreslult.SNR + strSCNR_value
                                            + tkreslult.DiffValue + strSCNR
                                            + tkreslult.DataAjustValue + strDataAjust + "《N《" + strN_threhold + " ";

            // The overall result is true only when all six checks passed, whatever hints were
            // collected.
            if (tkreslult.TKreslult1 && tkreslult.TKreslult2 && tkreslult.TKreslult3 && tkreslult.TKreslult4 && tkreslult.TKreslult5 && tkreslult.TKreslult6)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 单通道调试
        /// </summary>
        /// <param name="language">DEBUG界面界面语言</param>
        /// <param name="IC_tpye">DEBUG界面界选择</param>
        /// <param name="uParSettingSingleChannel">当前界面设置寄存器</param>
        /// <param name="tkcfg">当前RAM中TKCFG的值</param>
        /// <param name="baseline">当前RAM中Bseline的值</param>
        /// <param name="rawdata">当前RAM中Rawdata的值</param>
        /// <param name="tkreslult">返回的结果集</param>
        public static bool SOCAPI_SingleChannelDebug(int language, string IC_tpye, UInt16[] uParSettingSingleChannel, 
            ref TKCFG tkcfg, UInt16[] baseline, UInt16[] rawdata, ref TKReslult tkreslult)
        {
            // Same constants and calculation as the overload above, except that the type is
            // decided here from IC_tpye and only types 0 to 3 are handled.
            int FormularParam = 2048;// 分辨率计算参数

            int Capacitance_MIN = 140;
            int SCNR_value = 5;
            int varianceValue = 5;  //可容忍的数据差异值
            int TKCFG_value6_min = 3;
            int TKCFG_value6_max = 12;

            int Capacitance_Free;
            int CP_Limit;
            int SNR_Limit;
            int SCNR;
            int DiffValue;
            int N_threhold;
            int DataAjust;
            double dResult_SingleChn;
            long baseline_value = 0;
            long diff_value = 0;
            long ABS_value = 0;
            long diffvalue = 0;
            long diffvalue_max = 0;
            long diffvalue_min = 65535;
            long Result_CP = 0;
            long Result_SNR = 0;
            long cp_valu = 0;
            long diff_value_x16 = 0;

            string out_value = "";
            out_value = "调节方向：";


            int Rawdata_length = baseline.Length / 3;
            // Starts at 0, so a string that matches no pattern, or whose marker byte is at neither
            // checked position, uses the type 0 constants.
            int type = 0;

            UInt16 isFloatPara = 0;

            isFloatPara = uParSettingSingleChannel[10];


            // The bytes come from the platform default encoding; the checks below read fixed
            // positions up to index 9 or 10, so a shorter string throws IndexOutOfRangeException.
            byte[] buffer1 = Encoding.Default.GetBytes(IC_tpye);

            // The marker byte may sit at index 1 or at index 2; the second block repeats the same
            // comparisons shifted one position to the right.
            if (buffer1[1] == 0x3A)
            {
                if (buffer1[4] == 0x39 && buffer1[5] == 0x35 && buffer1[6] == 0x46)
                {
                    // Three matching bytes are enough to select type 3; the type 2 and type 1
                    // patterns also compare two later positions.
                    type = 3;
                }
                else if (buffer1[4] == 0x39 && buffer1[5] == 0x32 && buffer1[6] == 0x46 && buffer1[7] == 0x38 && buffer1[9] == 0x34)
                {
                    type = 2;
                }
                else if (buffer1[4] == 0x39 && buffer1[5] == 0x33 && buffer1[6] == 0x46 && buffer1[7] == 0x38 && buffer1[9] == 0x33)
                {
                    // Four different byte patterns, differing only in the last compared byte, all
                    // select type 1.
                    type = 1;
                }
                else if (buffer1[4] == 0x39 && buffer1[5] == 0x32 && buffer1[6] == 0x46 && buffer1[7] == 0x38 && buffer1[9] == 0x37)
                {
                    type = 1;
                }
                else if (buffer1[4] == 0x39 && buffer1[5] == 0x32 && buffer1[6] == 0x46 && buffer1[7] == 0x38 && buffer1[9] == 0x36)
                {
                    type = 1;
                }
                else if (buffer1[4] == 0x39 && buffer1[5] == 0x32 && buffer1[6] == 0x46 && buffer1[7] == 0x38 && buffer1[9] == 0x41)
                {
                    type = 1;
                }
                else
                {
                    // A matching marker with unmatched bytes after it still falls back to type 0.
                    type = 0;
                }
            }
            else if (buffer1[2] == 0x3A)
            {
                // Same pattern table as above, read one index later.
                if (buffer1[5] == 0x39 && buffer1[6] == 0x35 && buffer1[7] == 0x46)
                {
                    type = 3;
                }
                else if (buffer1[5] == 0x39 && buffer1[6] == 0x32 && buffer1[7] == 0x46 && buffer1[8] == 0x38 && buffer1[10] == 0x34)
                {
                    type = 2;
                }
                else if (buffer1[5] == 0x39 && buffer1[6] == 0x33 && buffer1[7] == 0x46 && buffer1[8] == 0x38 && buffer1[10] == 0x33)
                {
                    type = 1;
                }
                else if (buffer1[5] == 0x39 && buffer1[6] == 0x32 && buffer1[7] == 0x46 && buffer1[8] == 0x38 && buffer1[10] == 0x37)
                {
                    type = 1;
                }
                else if (buffer1[5] == 0x39 && buffer1[6] == 0x32 && buffer1[7] == 0x46 && buffer1[8] == 0x38 && buffer1[10] == 0x36)
                {
                    type = 1;
                }
                else if (buffer1[5] == 0x39 && buffer1[6] == 0x32 && buffer1[7] == 0x46 && buffer1[8] == 0x38 && buffer1[10] == 0x41)
                {
                    type = 1;
                }
                else
                {
                    type = 0;
                }
            }

            //计算平均值
            for (int i = Rawdata_length / 8; i < Rawdata_length * 7 / 8; i++)
            {
                // Same baseline window as the other overload: for L 800, indices 100 to 699
                // averaged over 600.
                baseline_value += rawdata[i];
            }
            baseline_value /= Rawdata_length * 6 / 8;
            diffvalue = 0;

            for (int i = Rawdata_length / 8; i < Rawdata_length * 7 / 8; i++)
            {
                diffvalue = rawdata[i] - baseline_value;
                ABS_value += Math.Abs(diffvalue);
            }
            ABS_value /= Rawdata_length * 6 / 8;
            if (ABS_value < 5)
                ABS_value = 5;   //可容忍的数据差异值

            diffvalue = 0;
            diffvalue_min = 65535;
            for (int i = Rawdata_length / 8; i < Rawdata_length * 7 / 8; i++)
            {
                // Same outlier cut of nine times the mean absolute deviation, floored at 45
                // counts.
                if ((Math.Abs(rawdata[i] - baseline_value)) < (ABS_value * 9))
                {
                    if ((rawdata[i] - baseline_value) > diffvalue)
                    {
                        diffvalue = (Int16)(rawdata[i] - baseline_value);
                    }
                    if ((rawdata[i] - baseline_value) < diffvalue_min)
                    {
                        diffvalue_min = (Int16)(rawdata[i] - baseline_value);
                    }
                }
            }

            diffvalue = Math.Abs(diffvalue);
            diffvalue_min = Math.Abs(diffvalue_min);
            diffvalue_max = (diffvalue + diffvalue_min) / 2;


            //计算边缘地带平均值diff_value
            for (int i = Rawdata_length * 10 / 8; i < Rawdata_length * 14 / 8; i++)
            {
                // Same signed change window, indices 1000 to 1399 for L 800; a non-positive sum
                // becomes 0.
                diff_value += (Int16)(rawdata[i] - (UInt16)baseline_value);
            }
            if (diff_value > 0)
            {
                diff_value /= Rawdata_length * 4 / 8;
            }
            else
            {
                diff_value = 0;
            }

            //门限值
            if (diffvalue_max <= 15)
                diffvalue_max = 15;
            // Integer SNR against the noise amplitude floored at 15.
            Result_SNR = diff_value / diffvalue_max;

            if (baseline_value > 0)
                Result_CP = (diff_value * 1000) / baseline_value;  //因为要*125 所以选择*1000更容易除掉，避免误差

            diff_value_x16 = tkcfg.TKCFGvalue6;

            Capacitance_Free = 0;
            CP_Limit = 0;
            SNR_Limit = 0;
            DiffValue = 0;

            N_threhold = 0;

            SCNR = (int)diffvalue_max * SNR_Limit;

            DataAjust = 0;
            double[] Correct_Value_1 = null;

            if (type == 3)
            {
                FormularParam = 4000;
                // Unlike the overload that takes bIsArm, type 3 here always caps TKCFGvalue6 at
                // 128.
                TKCFG_value6_max = 128;

                TKCFG_value6_min = 0;
                Capacitance_Free = (tkcfg.TKCFGvalue4 * FormularParam) / (tkcfg.TKCFGvalue1 + 1);
                CP_Limit = Capacitance_MIN;
                SNR_Limit = SCNR_value;

                SCNR = (int)diffvalue_max * SNR_Limit;

                DiffValue = varianceValue;

                DataAjust = TKCFG_value6_min;
                N_threhold = TKCFG_value6_max;
                Correct_Value_1 = new double[] { 0.6, 0.7, 0.8, 0.9, 1, 1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.7, 1.8, 1.9, 2, 2.1 };
            }
            else if (type == 2)
            {

                FormularParam = 2000;
                TKCFG_value6_max = 128;

                TKCFG_value6_min = 0;
                Capacitance_Free = (tkcfg.TKCFGvalue4 * FormularParam) / (tkcfg.TKCFGvalue1 + 1);
                CP_Limit = Capacitance_MIN;
                SNR_Limit = SCNR_value;

                SCNR = (int)diffvalue_max * SNR_Limit;

                DiffValue = varianceValue;

                DataAjust = TKCFG_value6_min;
                N_threhold = TKCFG_value6_max;
                Correct_Value_1 = new double[] { 0.6, 0.7, 0.8, 0.9, 1, 1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.7, 1.8, 1.9, 2, 2.1 };
            }
            else if (type == 1)
            {

                FormularParam = 3000;
                TKCFG_value6_max = 128;

                TKCFG_value6_min = 0;
                Capacitance_Free = (tkcfg.TKCFGvalue4 * FormularParam) / (tkcfg.TKCFGvalue1 + 1);
                CP_Limit = Capacitance_MIN;
                SNR_Limit = SCNR_value;

                SCNR = (int)diffvalue_max * SNR_Limit;

                DiffValue = varianceValue;

                DataAjust = TKCFG_value6_min;
                N_threhold = TKCFG_value6_max;
                Correct_Value_1 = new double[] { 0.6, 0.7, 0.8, 0.9, 1, 1.1, 1.2, 1.3, 1.4, 1.5, 1.6, 1.7, 1.8, 1.9, 2, 2.1 };
            }
            else if (type == 0)
            {
                Capacitance_Free = (tkcfg.TKCFGvalue4 * FormularParam) / (tkcfg.TKCFGvalue1 + 1);
                CP_Limit = Capacitance_MIN;
                SNR_Limit = SCNR_value;

                SCNR = (int)diffvalue_max * SNR_Limit;

                DiffValue = varianceValue;

                DataAjust = TKCFG_value6_min;
                N_threhold = TKCFG_value6_max;
                // Type 0 again uses the eight-entry table, so TKCFGvalue3 must be below 8.
                Correct_Value_1 = new double[] { 0.8, 0.9, 1, 1.1, 1.2, 1.3, 1.4, 1.6 };
            }


            dResult_SingleChn = 0;

            if (type == 3)
            {
                // Type 3 floating formula with divisor constant 32; types 4, 5 and 6 are not
                // handled in this overload.
                dResult_SingleChn = ((baseline_value * tkcfg.TKCFGvalue2) * 0.8) / Capacitance_Free + diff_value_x16 * 1.6;
                dResult_SingleChn /= 32 * Correct_Value_1[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1);

                if ((isFloatPara) != 0)
                {
                    // The cast truncates before the doubling here as well.
                    cp_valu = (long)dResult_SingleChn * 2;
                }
                else
                {
                    cp_valu = (long)dResult_SingleChn;
                }

                tkreslult.TKreslultvalue1 = (UInt16)baseline_value;
                if (baseline_value < (Capacitance_Free * 0.8))
                {
                    tkreslult.TKreslult1 = true;
                }

                else
                {
                    if (baseline_value > (Capacitance_Free * 0.8))
                    {
                        out_value += "调大分辨率 ";
                    }
                    tkreslult.TKreslult1 = false;
                }
            }
            else if (type == 2)
            {
                dResult_SingleChn = ((baseline_value * tkcfg.TKCFGvalue2) / Capacitance_Free + diff_value_x16 * 2);
                dResult_SingleChn /= 16 * Correct_Value_1[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1);

                if ((isFloatPara) != 0)
                {
                    cp_valu = (long)dResult_SingleChn * 2;
                }
                else
                {
                    cp_valu = (long)dResult_SingleChn;
                }

                tkreslult.TKreslultvalue1 = (UInt16)baseline_value;
                if (baseline_value < (Capacitance_Free * 0.8))
                {
                    tkreslult.TKreslult1 = true;
                }

                else
                {
                    if (baseline_value > (Capacitance_Free * 0.8))
                    {
                        out_value += "调大分辨率 ";
                    }
                    tkreslult.TKreslult1 = false;
                }
            }
            else if (type == 1)
            {
                dResult_SingleChn = ((baseline_value * tkcfg.TKCFGvalue2) / Capacitance_Free + diff_value_x16 * 2);
                dResult_SingleChn /= 24 * Correct_Value_1[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1);

                if ((isFloatPara) != 0)
                {
                    cp_valu = (long)dResult_SingleChn * 2;
                }
                else
                {
                    cp_valu = (long)dResult_SingleChn;
                }

                tkreslult.TKreslultvalue1 = (UInt16)baseline_value;
                if (baseline_value < (Capacitance_Free * 0.8))
                {
                    tkreslult.TKreslult1 = true;
                }
                else
                {
                    if (baseline_value > (Capacitance_Free * 0.8))
                    {
                        out_value += "调大分辨率 ";
                    }
                    tkreslult.TKreslult1 = false;
                }
            }
            else if (type == 0)
            {
                // Type 0 long-integer form; the worked example above (89, then 22.25) applies
                // unchanged.
                dResult_SingleChn = ((baseline_value * tkcfg.TKCFGvalue2) * 125 / 10 / Capacitance_Free + diff_value_x16 * 75 / 10);

                dResult_SingleChn /= 16 * Correct_Value_1[tkcfg.TKCFGvalue3] / (tkcfg.TKCFGvalue1 + 1);

                if ((isFloatPara) != 0)
                {
                    cp_valu = (long)dResult_SingleChn * 2;
                }
                else
                {
                    cp_valu = (long)dResult_SingleChn;
                }

                tkreslult.TKreslultvalue1 = (UInt16)baseline_value;
                if ((baseline_value > (Capacitance_Free * 0.35)) && (baseline_value < (Capacitance_Free * 0.9)))
                {
                    tkreslult.TKreslult1 = true;
                }
                else
                {
                    if (baseline_value < (Capacitance_Free * 0.35))
                    {
                        out_value += "调小分辨率 ";
                    }
                    else
                    {
                        out_value += "调大分辨率 ";
                    }
                    tkreslult.TKreslult1 = false;
                }
            }
            // From here on the checks are identical to the other overload.
            tkreslult.TKreslultvalue2 = (UInt16)cp_valu;
            if (cp_valu < CP_Limit)
            {
                tkreslult.TKreslult2 = true;
            }

            else
            {
                tkreslult.TKreslult2 = false;
            }

            tkreslult.TKreslultvalue3 = (UInt16)Result_SNR;
            if (Result_SNR >= SNR_Limit)
            {
                tkreslult.TKreslult3 = true;
            }

            else
            {
                tkreslult.TKreslult3 = false;
            }

            tkreslult.TKreslultvalue4 = (UInt16)Result_CP;
            if (Result_CP > DiffValue)
            {
                tkreslult.TKreslult4 = true;
            }
            else
            {
                tkreslult.TKreslult4 = false;
            }

            tkreslult.TKreslultvalue5 = (UInt16)diff_value;
            if (diff_value > SCNR)
            {
                tkreslult.TKreslult5 = true;
            }
            else
            {
                tkreslult.TKreslult5 = false;
            }

            if (!tkreslult.TKreslult3)
            {
                out_value += "调小分辨率或者增加扫描时间 ";
            }

            tkreslult.TKreslultvalue6 = (UInt16)diff_value_x16;
            if (diff_value_x16 >= DataAjust && diff_value_x16 <= N_threhold)
            {
                tkreslult.TKreslult6 = true;
            }
            else
            {
                if (diff_value_x16 <= DataAjust)
                {
                    out_value += "调小分辨率 ";
                }
                else
                {
                    out_value += "调大分辨率 ";
                }
                tkreslult.TKreslult6 = false;
            }

            string strCapacitance_Free = Capacitance_Free.ToString();
            string strCapacitance_MIN = CP_Limit.ToString();
            string strSCNR_value = SNR_Limit.ToString();
            string strvarianceValue = DiffValue.ToString();
            string strSCNR = SCNR.ToString();
            string strDataAjust = DataAjust.ToString();
            string strN_threhold = N_threhold.ToString();
            // Fixed labels are used instead of the caller-supplied ones, so the label fields of
            // tkreslult are not read in this overload.
            tkreslult.TKDefiningCondition = "当前参数满度值：" + strCapacitance_Free + "  CP电容要求:<" + strCapacitance_MIN + "PF  信噪比要求: >" +
                strSCNR_value + "  变化量要求: > " + strSCNR + " 数据修正值：" + strDataAjust + "《N《" + strN_threhold + " ";

            // True only when all six flags are set.
            if (tkreslult.TKreslult1 && tkreslult.TKreslult2 && tkreslult.TKreslult3 && tkreslult.TKreslult4 && tkreslult.TKreslult5 && tkreslult.TKreslult6)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <param name="data_len">实际通道的扫描点数，即没有空通道的点数</param>
        public static bool SOCAPI_KeyDiagnosis(int language, int data_len, UInt16[][] baseline, UInt16[][] rawdata, byte channelcount, byte[] channelnumber, ref string DiagnosticResults, ref string AdjustmentScheme)
        {
            // ss[j, k] holds the mean change of segment k in row j of rawdata; the diagonal ss[i,
            // i] is the reference against which the other entries of row i are compared.
            Int16[,] ss = new Int16[channelcount, channelcount];

            Int64 diffvalue = 0;
            Int64 baseline_value = 0;


            // Each segment spans L = data_len * 2 samples, so every rawdata row must hold
            // channelcount * L samples; for example, data_len 400 gives L 800.
            Int32 Rawdata_length = data_len * 2;// 4010是按照TEST07的一半计算的，如果是TEST09，自行修改：data_len * 4；

            for (Byte j = 0; j < channelcount; j++)
            {
                for (Byte k = 0; k < channelcount; k++)
                {
                    //计算k的基准值
                    for (int q = k * Rawdata_length + Rawdata_length * 1 / 8; q < k * Rawdata_length + Rawdata_length * 3 / 8; q++)
                    {   
                        // The baseline window covers the second and third eighths of segment k:
                        // for L 800 and k 1, indices 900 to 1099.
                        baseline_value += rawdata[j][q];
                    }
                    // Averaged over L / 4 samples, which equals the window length when L is a
                    // multiple of 8.
                    baseline_value /= Rawdata_length / 4;

                    // The change window covers the sixth and seventh eighths of the segment:
                    // indices 1300 to 1499 for the same example.
                    for (int p = k * Rawdata_length + Rawdata_length * 5 / 8; p < k * Rawdata_length + Rawdata_length * 7 / 8; p++)
                    {
                        // The cast to Int16 makes samples below the baseline subtract, so a
                        // segment that drops yields a negative mean.
                        diffvalue += (Int16)(rawdata[j][p] - (UInt16)baseline_value);
                    }
                    diffvalue /= Rawdata_length / 4;

                    ss[j, k] = (Int16)diffvalue;
                    // Both accumulators are reset after each cell so that no sum carries into the
                    // next segment.
                    diffvalue = 0;
                    baseline_value = 0;
                }
            }

            Int16 NewValue = 0;
            byte[,] CrosstalkChn = new byte[60, 2];
            byte CrosstalkNum = 0;

            for (Byte i = 0; i < channelcount; i++)
            {
                for (Byte j = 0; j < channelcount; j++)
                {
                    // Every ordered pair is checked, so two channels can be reported twice, once
                    // from each row.
                    if (i != j)
                    {
                        // Rows whose own change is zero or negative are skipped, which also avoids
                        // dividing by zero.
                        if (ss[i, i] > 0)
                        {
                            // Percentage of the row's own change; for example, ss[i, i] 200 and
                            // ss[i, j] 90 give 45, which exceeds 40 and records the pair.
                            NewValue = (Int16)(ss[i, j] * 100 / ss[i, i]);

                            if (NewValue > 40)
                            {
                                // Channel numbers are stored, not indices, so channelnumber needs
                                // channelcount entries; CrosstalkChn holds 60 pairs, and a 61st
                                // throws IndexOutOfRangeException.
                                CrosstalkChn[CrosstalkNum, 0] = channelnumber[i];
                                CrosstalkChn[CrosstalkNum, 1] = channelnumber[j];
                                CrosstalkNum++;
                            }
                        }
                    }
                }
            }

            // With no pair above 40% the diagnosis passes and both ref strings are left as they
            // were.
            if (CrosstalkNum == 0)
            {
                return true;
            }

            for (Byte i = 0; i < CrosstalkNum; i++)
            {
                // Text is appended to the existing strings, one entry of the form TKa and TKb per
                // pair, identical in both outputs.
                DiagnosticResults += "TK" + CrosstalkChn[i, 0].ToString() + " and TK" + CrosstalkChn[i, 1].ToString() + "，";
                AdjustmentScheme += "TK" + CrosstalkChn[i, 0].ToString() + " and TK" + CrosstalkChn[i, 1].ToString() + "，";
            }
            // false means at least one pair exceeded the 40% ratio.
            return false;
        }


#endregion

    }
}
