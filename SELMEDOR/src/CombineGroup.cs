/*
 * Describes one parallel channel group by name, number and comma-separated channel list, with a
 * list of per-channel CombineChannels entries.
 */
using System.Collections.Generic;

namespace SELMEDOR
{
    /// <summary>
    /// 并联通道组
    /// </summary>
    public class CombineGroup
    {
        public string name;        //组名，如"Group 0"
        public string channels;    //组内通道号，逗号分隔，如"1,4,7"
        public byte groupno;       //组号
        public List<CombineChannels> lstCombineChanns = new List<CombineChannels>();   //组内每个通道的调试信息
    }
}
