/*
 * Holds one insurance record; the two dates stay strings, so any date text the service sends is
 * kept as is, and balc, having no attribute, binds by its own name.
 */
using Newtonsoft.Json;

namespace DordaVik.Entity.Insu
{
    // 险种信息
    internal class InsuInfo
    {
        
        
        // 医保卡余额
        public decimal balc { get; set; }  
        // 险种类型
        [JsonProperty("insutype")]
        public  string insutype { get; set; }  
        // 人员类型
        [JsonProperty("psn_type")]
        public string psn_type { get; set; }
        // 参保状态
        [JsonProperty("psn_insu_stas")]
        public string psn_insu_stas { get; set; }
        
        [JsonProperty("psn_insu_date")]
        public string psnInsuDate { get; set; }
        
        [JsonProperty("paus_insu_date")]
        public string pausInsuDate { get; set; }
    }
}
