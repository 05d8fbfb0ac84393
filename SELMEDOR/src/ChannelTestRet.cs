namespace SELMEDOR
{
    /// <summary>
    /// 单个通道的调试结果
    /// </summary>
    public class ChannelTestRet
    {
        /// <summary>
        /// Plain fields. A new instance has a null name and bSucc false.
        /// </summary>
        public string name;   //通道名，如"TK3"
        public bool bSucc;    //是否调试通过
    }
}
