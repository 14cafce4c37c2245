using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Quarovel.Tools.ConfigFile
{
    /// <summary>
    /// INI文件读写，与Windows的GetPrivateProfileString/WritePrivateProfileString一致：
    /// 节名和键名不区分大小写，找不到时返回空串，写入时文件或节不存在就新建。
    /// </summary>
    public class IniFile
    {
        /// <summary>
        /// The path is static and shared by all callers. Set FilePath before each sequence of reads
        /// or writes.
        /// </summary>
        private static string _FilePath;

        public static string FilePath
        {
            get { return _FilePath; }
            set { _FilePath = value; }
        }

        public static string read(string section, string key)
        {
            if (!File.Exists(_FilePath)) return "";

            // Encoding.Default is used for both reading and writing, so the file stays in the
            // system code page.
            string[] lines = File.ReadAllLines(_FilePath, Encoding.Default);
            int keyLine = findKey(lines, findSection(lines, section), key);
            if (keyLine < 0) return "";
            // The value is everything after the first '=', trimmed. For example, "a = b=c" reads
            // as "b=c".
            return lines[keyLine].Substring(lines[keyLine].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Rewrites the whole file on every call. An existing key is replaced in place as
        /// key=value, with no spaces.
        /// </summary>
        public static void write(string section, string key, string value)
        {
            List<string> lines = new List<string>();
            if (File.Exists(_FilePath)) lines.AddRange(File.ReadAllLines(_FilePath, Encoding.Default));

            int sectionLine = findSection(lines, section);
            int keyLine = findKey(lines, sectionLine, key);
            if (keyLine >= 0)
            {
                lines[keyLine] = key + "=" + value;
            }
            else
            {
                if (sectionLine < 0)
                {
                    lines.Add("[" + section + "]");
                    sectionLine = lines.Count - 1;
                }
                //插在本节最后一个键的后面
                int insertAt = sectionLine + 1;
                // Trailing blank lines are skipped. For example, with lines [S], a=1, blank, [T],
                // the new key is inserted at index 2, before the blank.
                for (int i = sectionLine + 1; i < lines.Count && !isSection(lines[i]); i++)
                {
                    if (lines[i].Trim().Length > 0) insertAt = i + 1;
                }
                lines.Insert(insertAt, key + "=" + value);
            }
            File.WriteAllLines(_FilePath, lines.ToArray(), Encoding.Default);
        }

        private static bool isSection(string line)
        {
            string s = line.Trim();
            return s.StartsWith("[") && s.EndsWith("]");
        }

        private static int findSection(IList<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string s = lines[i].Trim();
                // Names are trimmed inside the brackets, so "[ Domain1 ]" matches "Domain1".
                if (isSection(s) && string.Equals(s.Substring(1, s.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        private static int findKey(IList<string> lines, int sectionLine, string key)
        {
            // With no section there is no key. read then returns "" and write appends the section.
            if (sectionLine < 0) return -1;
            for (int i = sectionLine + 1; i < lines.Count && !isSection(lines[i]); i++)
            {
                int eq = lines[i].IndexOf('=');
                // eq > 0 skips lines that start with '='. Only the first matching key in the
                // section counts.
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
