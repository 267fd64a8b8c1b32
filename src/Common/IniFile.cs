/*
 * Looks up single values in an ini-style file. Each lookup rereads and rescans the whole file,
 * with no caching, so edits to the file show up on the next call.
 */
using System;
using System.IO;
using System.Text;

namespace DordaVik.Common
{
    /// <summary>
    /// ini配置文件读取（[节] 键=值，; 或 # 开头为注释）
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 读取指定节的键值，文件、节或键不存在时返回空串
        /// </summary>
        public string ReadValue(string section, string key)
        {
            // A missing file gives "", the same result as a missing key.
            if (!File.Exists(path))
                return "";
            string current = null;
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                // Lines are trimmed first, so indented headers, keys and comments are still
                // recognised.
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // The section name is trimmed inside the brackets. For example, "[ CardParams
                    // ]" becomes "CardParams".
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int eq = line.IndexOf('=');
                // eq > 0 skips lines without '=' and lines that start with '='. Section and key
                // names are compared without regard to case. The first match wins, so a later
                // duplicate key is ignored.
                if (eq > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    // The value is everything after the first '=', so a value may contain '='. For
                    // example, "url = a=b" yields "a=b".
                    return line.Substring(eq + 1).Trim();
                }
            }
            return "";
        }
    }
}
