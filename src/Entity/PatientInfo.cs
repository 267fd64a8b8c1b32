namespace DordaVik.Entity
{
    /// <summary>
    /// Holds patient fields, all as strings, including Age and Birthday, so no date or number
    /// format is enforced here. Subclasses hide these members to set JSON names.
    /// </summary>
    internal class PatientInfo
    {
        /// <summary>
        /// 患者姓名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 患者性别
        /// </summary>
        public string Gender { get; set; }

        /// <summary>
        /// 名族
        /// </summary>
        public string Nationality { get; set; }

        /// <summary>
        /// 年龄
        /// </summary>
        public string Age { get; set; }


        /// <summary>
        /// 出生日期
        /// </summary>
        public string Birthday { get; set; }

        /// <summary>
        /// 证件类型
        /// </summary>
        public string IDType { get; set; }

        /// <summary>
        /// 证件编号
        /// </summary>
        public string IDNo { get; set; }

    }
}
