/*
 * Holds the 1101 response's baseinfo object; its property names match the JSON keys, so they bind
 * without attributes, with brdy as a date and age as a decimal.
 */
using System;

namespace DordaVik.Entity.BaseLine.Response
{
    public class PersonBaseInfo
    {
        public string psn_no { get; set; }  // 人员编号

        public string psn_cert_type { get; set; }  // 证件类型

        public string certno { get; set; } // 证件号码

        public string psn_name { get; set; } // 人员姓名

        public string gend { get; set; }  // 性别

        public string naty { get; set; } // 名族

        public DateTime brdy { get; set; } // 出生日期

        public decimal age { get; set; } // 年龄
    }

}
