using DordaVik.Entity;

namespace MileRen.Variables
{
    /// <summary>
    /// 当前事件的扩展属性
    /// </summary>
    public struct CurEvtExtend
    {
        /// <summary>
        /// 21.是否开启医药目录匹配功能,2是开启
        /// </summary>
        public bool isOpenAnalysis;
        /// <summary>
        /// 24-医保接口接入方式:默认Webservice(1000)；Http/Https:（3000）
        /// </summary>
        public string centerMode;
    }

    /// <summary>
    /// Extra patient fields: the agent details used in the 3001 request, plus settlement flags.
    /// </summary>
    public struct PatExtend
    {
        /// <summary>
        /// 3001入参代办人信息：经办人行政编码
        /// </summary>
        public string prm_auther_no;
        /// <summary>
        /// 3001入参代办人信息：经办人证件编码
        /// </summary>
        public string prm_auther_certno;
        /// <summary>
        /// 3001入参代办人信息：经办人姓名
        /// </summary>
        public string prm_auther_name;
        /// <summary>
        /// 3001入参代办人信息：经办人行政区划编码
        /// </summary>
        public string prm_auther_insu_admdvs;
        /// <summary>
        /// 是否商保结算
        /// </summary>
        public bool isMutualAid;
        /// <summary>
        /// YKC296：就医方式涉及字段-出院情况
        /// </summary>
        public string ykc296;
        /// <summary>
        /// 是否为特检特治申请
        /// </summary>
        public string prm_yabtch;
    }


}
