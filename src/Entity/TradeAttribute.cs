using System;

namespace DordaVik.Entity
{
    /// <summary>
    /// 医保交易特性
    /// </summary>
    public class TradeAttribute : Attribute
    {
        /// <summary>
        /// 医保交易代码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 医保交易名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 医保交易模式
        /// </summary>
        public ModeEnum Mode { get; set; }

        /// <summary>
        /// 构造医保交易特性
        /// </summary>
        /// <param name="code">医保交易代码</param>
        /// <param name="name">医保交易名称</param>
        /// <param name="mode">医保交易模式</param>
        public TradeAttribute(string code, string name, ModeEnum mode)
        {
            Code = code;
            Name = name;
            Mode = mode;
        }

        /// <summary>
        /// 构造医保交易特性
        /// </summary>
        /// <param name="code">医保交易代码</param>
        /// <param name="name">医保交易名称</param>
        public TradeAttribute(string code, string name)
        {
            Code = code;
            Name = name;
            // The two-argument form defaults to REST. GetMode also returns REST for an enum field
            // without this attribute, so a missing mode and an omitted mode behave the same.
            Mode = ModeEnum.REST;
        }
    }
}
