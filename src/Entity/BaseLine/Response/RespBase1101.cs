/*
 * Groups the three sections of the 1101 response, baseinfo, insuInfo and idetinfo, mapping each
 * JSON key to its property through JsonProperty.
 */
using Newtonsoft.Json;

namespace DordaVik.Entity.BaseLine.Response
{
    public class RespBase1101
    {
        
        [JsonProperty("baseinfo")]
        public PersonBaseInfo baseInfo { get; set; } 
        
        [JsonProperty("insuInfo")]
        public InsuredInfo[] insuInfo { get; set; } 
        
        [JsonProperty("idetinfo")]
        public IdentityInfo[] identityInfo { get; set; }
    }
}
