using System;

namespace DordaVik.Entity.BaseLine.Response
{
    public class InsuredInfo
    {
        public decimal balc { get; set; }  // 医保卡余额

        public string insutype { get; set; }  // 险种类型

        public string psn_type { get; set; } // 人员类型

        public string psn_insu_stas { get; set; }  // 参保状态

        /// <summary>
        /// The insurance date is non-nullable, so a null or empty value fails deserialization of
        /// the whole response; the pause date is null for coverage never paused.
        /// </summary>
        public DateTime psn_insu_date { get; set; } // 本参保地参保日期

        public DateTime? paus_insu_date { get; set; } // 暂停参保日期

        public string cvlserv_flag { get; set; } // 享受公务员标志  1是

        public string insuplc_admdvs { get; set; } // 参保机构医保区划

        public string emp_name { get; set; }  // 单位名称
    }
}
