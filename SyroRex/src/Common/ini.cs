/*
 * Reads and writes a UTF-8 INI file as a map of section names to key/value maps. Each Read and
 * Write reparses the whole file with Load, and Write then rewrites the entire file from that map.
 * Calls without a section use "Config", and the section-taking Read is private.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SyroRex.Common
{
    /// <summary>
    /// INI 文件读写：[节] 下的 键=值 行；三个参数的读写用默认节。
    /// </summary>
    public class ini
    {
        const string DefaultSection = "Config";

        public static string Read(string path, string key)
        {
            return Read(path, DefaultSection, key);
        }

        static string Read(string path, string section, string key)
        {
            string value;
            // A missing file, section or key all give an empty string, so an absent value looks
            // the same as a stored empty one.
            return Load(path).TryGetValue(section, out Dictionary<string, string> keys) && keys.TryGetValue(key, out value) ? value : "";
        }

        public static bool Write(string path, string key, string value)
        {
            return Write(path, DefaultSection, key, value);
        }

        public static bool Write(string path, string section, string key, string value)
        {
            try
            {
                Dictionary<string, Dictionary<string, string>> data = Load(path);
                if (!data.ContainsKey(section)) data[section] = new Dictionary<string, string>();
                data[section][key] = value;
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, Dictionary<string, string>> s in data)
                {
                    sb.Append("[").Append(s.Key).Append("]\r\n");
                    foreach (KeyValuePair<string, string> k in s.Value)
                        sb.Append(k.Key).Append("=").Append(k.Value).Append("\r\n");
                }
                // The file is rebuilt only from what Load parsed, so comments, keys placed before
                // any header and other unparsed lines are lost. Sections and keys come out in
                // whatever order the dictionaries enumerate.
                File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
                return true;
            }
            catch (IOException)
            {
                // Only IOException becomes false; other exceptions, such as access denial,
                // propagate to the caller.
                return false;
            }
        }

        static Dictionary<string, Dictionary<string, string>> Load(string path)
        {
            Dictionary<string, Dictionary<string, string>> data = new Dictionary<string, Dictionary<string, string>>();
            if (!File.Exists(path)) return data;
            Dictionary<string, string> current = null;
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                // A header must start with "[" and end with "]" after trimming. A repeated header
                // continues the same section map instead of replacing it.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2);
                    if (!data.TryGetValue(name, out current)) data[name] = current = new Dictionary<string, string>();
                }
                else if (current != null && line.IndexOf('=') > 0)
                {
                    // The key is the text before the first "=", and the value keeps everything
                    // after it, including any later "=". Neither is trimmed after the split, so "a
                    // = b" stores key "a " with value " b". Lines starting with "=" are skipped,
                    // and a later duplicate key overwrites the earlier one.
                    current[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
                }
            }
            return data;
        }
    }
}
