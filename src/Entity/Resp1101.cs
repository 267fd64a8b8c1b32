/*
 * Extends RespBase1101 with a code, a message and a data object whose camel-cased fields bind by
 * name, so one JSON object fills both the inherited sections and these.
 */
using DordaVik.Entity.BaseLine.Response;


namespace DordaVik.Entity
{
    internal class Resp1101: RespBase1101
    {
        public string code { get; set; }
        public string message { get; set; }
        public Data data { get; set; }
        
    }

    internal class Data
    {
        public string certNo { get; set; }
        public string cardNo { get; set; }
        public string psnName { get; set; }
        public string insuplcAdmdvs { get; set; }
        public string cardSn { get; set; }
        public string psnCertType { get; set; }
        public string mdtrtCertNo { get; set; }
        public string mdtrtCertType { get; set; }
    }
    
}
