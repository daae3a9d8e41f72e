using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SolraRel.Configuration
{
    /// <summary>
    /// Reads and writes one .ini settings file: "[section]" lines, then "key=value" lines.
    /// Section and key names match without regard to case, values are trimmed and lose one pair of
    /// surrounding quotes, and lines starting with ';' are comments. Every call reads the file
    /// again, so changes made by others are seen.
    /// </summary>
    public class IniHelper
    {
        private readonly string _path;

        public IniHelper(string iniPath)
        {
            _path = iniPath;
        }

        /// <summary>The value of key in section, or an empty string if there is none.</summary>
        public string IniReadValue(string section, string key)
        {
            return GetIniFileString(section, key, string.Empty, int.MaxValue);
        }

        /// <summary>
        /// The value of key in section, or defaultValue if there is none; cut to size - 1
        /// characters.
        /// </summary>
        public string GetIniFileString(string section, string key, string defaultValue, int size)
        {
            string value = findValue(readLines(), section, key);
            if (value == null)
                value = defaultValue ?? string.Empty;
            if (size > 0 && value.Length > size - 1)
                value = value.Substring(0, size - 1);
            return value;
        }

        /// <summary>
        /// A value written as a number is true when not 0; otherwise "true" or "false". A missing
        /// key is false, other text throws a FormatException.
        /// </summary>
        public bool IniReadBoolValue(string section, string key)
        {
            string value = IniReadValue(section, key);
            if (value.Length == 0)
                return false;
            long number;
            if (long.TryParse(value, out number))
                return number != 0;
            return bool.Parse(value);
        }

        /// <summary>The keys of section in file order; empty if the section is missing.</summary>
        public List<string> GetKeys(string section)
        {
            List<string> keys = new List<string>();
            bool inSection = false;
            foreach (string rawLine in readLines())
            {
                string line = rawLine.Trim();
                string name;
                if (isSectionLine(line, out name))
                {
                    inSection = string.Equals(name, section, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                if (!inSection || line.Length == 0 || line.StartsWith(";"))
                    continue;
                int eq = line.IndexOf('=');
                keys.Add(eq >= 0 ? line.Substring(0, eq).Trim() : line);
            }
            return keys;
        }

        /// <summary>
        /// Sets key in section to value, replacing the key's line or adding it at the end of the
        /// section; a missing section is added at the end of the file, a missing file is created.
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            List<string> lines = new List<string>(readLines());
            string newLine = key + "=" + value;
            int sectionStart = -1;
            int lastInSection = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                string name;
                if (isSectionLine(line, out name))
                {
                    if (sectionStart >= 0)
                        break;
                    if (string.Equals(name, section, StringComparison.OrdinalIgnoreCase))
                    {
                        sectionStart = i;
                        lastInSection = i;
                    }
                    continue;
                }
                if (sectionStart < 0)
                    continue;
                if (line.Length > 0)
                    lastInSection = i;
                string lineKey;
                if (isKeyLine(line, out lineKey) && string.Equals(lineKey, key, StringComparison.OrdinalIgnoreCase))
                {
                    lines[i] = newLine;
                    writeLines(lines);
                    return;
                }
            }
            if (sectionStart >= 0)
            {
                lines.Insert(lastInSection + 1, newLine);
            }
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(newLine);
            }
            writeLines(lines);
        }

        private static string findValue(string[] lines, string section, string key)
        {
            bool inSection = false;
            foreach (string rawLine in lines)
            {
                string line = rawLine.Trim();
                string name;
                if (isSectionLine(line, out name))
                {
                    inSection = string.Equals(name, section, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                string lineKey;
                if (inSection && isKeyLine(line, out lineKey) && string.Equals(lineKey, key, StringComparison.OrdinalIgnoreCase))
                {
                    string value = line.Substring(line.IndexOf('=') + 1).Trim();
                    if (value.Length >= 2 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
                        value = value.Substring(1, value.Length - 2);
                    return value;
                }
            }
            return null;
        }

        private static bool isSectionLine(string line, out string name)
        {
            name = null;
            if (!line.StartsWith("["))
                return false;
            int end = line.IndexOf(']');
            if (end < 0)
                return false;
            name = line.Substring(1, end - 1).Trim();
            return true;
        }

        private static bool isKeyLine(string line, out string key)
        {
            key = null;
            if (line.StartsWith(";"))
                return false;
            int eq = line.IndexOf('=');
            if (eq < 0)
                return false;
            key = line.Substring(0, eq).Trim();
            return true;
        }

        private string[] readLines()
        {
            if (string.IsNullOrEmpty(_path) || !File.Exists(_path))
                return new string[0];
            return File.ReadAllLines(_path, Encoding.Default);
        }

        private void writeLines(List<string> lines)
        {
            File.WriteAllLines(_path, lines.ToArray(), Encoding.Default);
        }
    }
}
