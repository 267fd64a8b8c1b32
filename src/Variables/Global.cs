/*
 * Keeps shared state in public static fields and writes a daily log: each entry gets a millisecond
 * time of day and is appended in UTF-8 to Log\yyyy-MM-dd.log under curEvt.path, or under the
 * assembly's directory when that path is null or empty.
 */
using System;
using System.IO;
using System.Text;

namespace DordaVik.Variables
{
    /// <summary>
    /// 全局变量：接口、患者、操作员、当前环境及结算信息（字段，供 out/ref 传递）
    /// </summary>
    public static class Global
    {
        public static InterfaceInfo inf;
        public static Patients pat;
        public static User user;
        public static currentEnvironment curEvt;
        public static Settlements Set;
        public static IrisConfigue hisConfig;
        public static IrisConfigue insuConfig;
        public static string businessType;
        /// <summary>
        /// DLL所在目录
        /// </summary>
        public static string currentDirectory = Path.GetDirectoryName(typeof(Global).Assembly.Location);

        private static readonly object logLock = new object();

        /// <summary>
        /// 写日志：DLL目录下 Log\yyyy-MM-dd.log
        /// </summary>
        public static void writeLog(string text)
        {
            try
            {
                // Reading curEvt.path sits inside the try, so a failure there or in the write is
                // swallowed and never reaches the caller.
                string folder = Path.Combine(string.IsNullOrEmpty(curEvt.path) ? currentDirectory : curEvt.path, "Log");
                lock (logLock)
                {
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                        DateTime.Now.ToString("HH:mm:ss.fff") + " " + text + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch (Exception)
            {
                //日志失败不影响业务
            }
        }

        /// <summary>
        /// Joins three lines (event name, labelled input, labelled output) into one entry.
        /// </summary>
        public static void writeLog(string eventName, string inParam, string outParam)
        {
            writeLog(eventName + Environment.NewLine + "入参：" + inParam + Environment.NewLine + "出参：" + outParam);
        }
    }
}
