namespace DordaVik.Helper
{
    /// <summary>
    /// 平台及HIS服务的返回：{errorCode, errorMessage, result}
    /// </summary>
    public class Response
    {
        public string errorCode { get; set; }
        public string errorMessage { get; set; }
        /// <summary>
        /// JObject 或 JArray
        /// </summary>
        public object result { get; set; }
    }
}
