/*
 * Holds one channel of a parallel group: its group's number, name and channel list, its own
 * number, whether tuning succeeded, and per-parameter result strings.
 */
using System.Collections.Generic;

namespace SELMEDOR
{
    /// <summary>
    /// 并联通道组中单个通道的调试信息
    /// </summary>
    public class CombineChannels
    {
        public bool bAdjustedSucc;        //是否调试成功
        public string channels;           //所在组的通道号，如"1,4,7"
        public string channelNo;  //当前通道号，如"4"
        public byte groupno;              //组号
        public string name;               //组名
        public List<string> lstCombineResult = new List<string>();   //调试结果，按参数序号存放
    }
}
