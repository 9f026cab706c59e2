using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BelbeTix.Controls
{
    /// <summary>
    /// Reads and writes INI files in managed code, the way the Windows profile calls do: section and
    /// key names match in any case, names and values are trimmed, and a missing file, section or key
    /// reads as "". Files are read and written as UTF-8.
    /// </summary>
    public class ClsOperateIni
    {
        private static readonly object _lock = new object();

        /// <summary>
        /// 读取INI文件
        /// </summary>
        public static string IniReadValue(string section, string key, string filePath)
        {
            lock (_lock)
            {
                if (!File.Exists(filePath))
                    return "";
                string[] lines = File.ReadAllLines(filePath, Encoding.UTF8);
                int at = findSection(lines, section);
                if (at < 0)
                    return "";
                for (int i = at + 1; i < lines.Length && !isSection(lines[i]); i++)
                {
                    string value;
                    if (keyOf(lines[i], out value) == key.Trim().ToLowerInvariant())
                        return value;
                }
                return "";
            }
        }

        /// <summary>
        /// 写入INI文件: the key's line is replaced, or added at the end of its section; a missing
        /// section is added at the end of the file.
        /// </summary>
        public static void IniWriteValue(string section, string key, string value, string filePath)
        {
            lock (_lock)
            {
                List<string> lines = new List<string>();
                if (File.Exists(filePath))
                    lines.AddRange(File.ReadAllLines(filePath, Encoding.UTF8));
                string line = key + "=" + value;
                int at = findSection(lines.ToArray(), section);
                if (at < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(line);
                }
                else
                {
                    int last = at;
                    int i = at + 1;
                    for (; i < lines.Count && !isSection(lines[i]); i++)
                    {
                        string old;
                        string name = keyOf(lines[i], out old);
                        if (name == key.Trim().ToLowerInvariant())
                            break;
                        if (name != null)
                            last = i;
                    }
                    if (i < lines.Count && !isSection(lines[i]))
                        lines[i] = line;
                    else
                        lines.Insert(last + 1, line);
                }
                File.WriteAllLines(filePath, lines.ToArray(), new UTF8Encoding(false));
            }
        }

        private static bool isSection(string line)
        {
            string t = line.Trim();
            return t.StartsWith("[") && t.IndexOf(']') > 0;
        }

        private static int findSection(string[] lines, string section)
        {
            string wanted = section.Trim().ToLowerInvariant();
            for (int i = 0; i < lines.Length; i++)
            {
                string t = lines[i].Trim();
                if (isSection(t) && t.Substring(1, t.IndexOf(']') - 1).Trim().ToLowerInvariant() == wanted)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The lower-cased key name of a "key=value" line (null for other lines) and its value,
        /// trimmed and without one pair of surrounding quotes.
        /// </summary>
        private static string keyOf(string line, out string value)
        {
            value = "";
            int eq = line.IndexOf('=');
            if (eq < 0 || line.TrimStart().StartsWith(";"))
                return null;
            value = line.Substring(eq + 1).Trim();
            if (value.Length > 1 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
                value = value.Substring(1, value.Length - 2);
            return line.Substring(0, eq).Trim().ToLowerInvariant();
        }
    }
}
