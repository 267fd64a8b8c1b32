using Newtonsoft.Json;

namespace DordaVik.Entity.BaseLine.Request
{
    internal class ReqBase1101
    {

        [JsonProperty("mdtrt_cert_type")]
        public string MdtrtcertType { get; set; }

        [JsonProperty("mdtrt_cert_no")]
        public string MdtrtcertNo { get; set; }

        [JsonProperty("card_sn")]
        public string CardSN { get; set; }

        /// <summary>
        /// Begntime is sent under the key "begntime", matching the snake_case keys of every other
        /// field.
        /// </summary>
        [JsonProperty("begntime")]
        public string Begntime { get; set; }

        [JsonProperty("psn_cert_type")]
        public string CertType { get; set; }

        [JsonProperty("certno")]
        public string CertNo { get; set; }

        [JsonProperty("psn_name")]
        public string Name { get; set; }
    }
}
