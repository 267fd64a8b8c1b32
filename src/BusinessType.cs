/*
 * Holds the business-type codes the HIS passes in as string constants, each value spelled the same
 * as its constant's name, plus the numeric result codes for an operation. Because each value
 * equals its name, a code received from the HIS can be compared directly with these constants.
 */
namespace DordaVik
{
    /// <summary>
    /// HIS传入的业务类型（值与名称相同）
    /// </summary>
    public static class BusinessType
    {
        public const string M1 = "M1";
        public const string Z1 = "Z1";
        public const string M3 = "M3";
        public const string M3C = "M3C";
        public const string M4 = "M4";
        public const string M4C = "M4C";
        public const string M5 = "M5";
        public const string Z3 = "Z3";
        public const string Z3C = "Z3C";
        public const string Z4C = "Z4C";
        public const string Z5 = "Z5";
        public const string Z5C = "Z5C";
        public const string BasicData = "BasicData";
        public const string ExceptionDeal = "ExceptionDeal";
        public const string Clearing = "Clearing";
        public const string PrescribeCirculation = "PrescribeCirculation";
        public const string Print = "Print";
        public const string Log = "Log";
        public const string RecordUpload = "RecordUpload";
        public const string HospitalRegister = "HospitalRegister";
        public const string PreAndInProcessAnalysis = "PreAndInProcessAnalysis";
        public const string DirectoryDownload = "DirectoryDownload";
        public const string DictionayDownload = "DictionayDownload";
    }

    /// <summary>
    /// 操作结果
    /// </summary>
    public class EnumColl
    {
        /// <summary>
        /// The values are set explicitly, so they stay fixed when cast to int: success is 0 and
        /// both failure kinds are negative.
        /// </summary>
        public enum OptResult
        {
            RESULT_SUCCESS = 0,
            RESULT_ERROR = -1,
            RESULT_EXCEPTION = -2
        }
    }
}
