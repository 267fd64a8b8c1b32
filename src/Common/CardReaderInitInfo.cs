/*
 * Holds the card-reader settings as strings. There is one property per setting, each named exactly
 * as its upper-case key.
 */
namespace DordaVik.Common
{
    /// <summary>
    /// 社保卡读卡器初始化参数（XJYB.ini [CardParams]），序列化后传给读卡动态库
    /// </summary>
    public class CardReaderInitInfo
    {
        public string IP { get; set; }
        public string PORT { get; set; }
        public string TIMEOUT { get; set; }
        public string LOG_PATH { get; set; }
        public string SFZ_DRIVER_TYPE { get; set; }
    }
}
