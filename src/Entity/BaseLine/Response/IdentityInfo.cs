/*
 * Holds one idetinfo entry of the 1101 response; begntime and endtime are non-nullable dates.
 */
using System;

namespace DordaVik.Entity.BaseLine.Response
{  // 人员身份信息
    public class IdentityInfo
    {
        public string psn_idet_type { get; set; }  // 人员身份类型

        public string psn_type_lv { get; set; }  // 人员类型级别

        public string memo { get; set; }  // 备注

        public DateTime begntime { get; set; }

        public DateTime endtime { get; set; }
    }

}
