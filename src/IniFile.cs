using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DorsaRo
{
    /// <summary>
    /// Reads and writes one ini file the way Windows' profile functions do: section and key names
    /// are compared without surrounding spaces and ignoring case. Every call reads the file as it
    /// is on disk, and SetValue writes it back at once, changing only that key's line.
    /// </summary>
    public class IniFile
    {
        private string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Gives the key's value without surrounding spaces, or "" when the key is missing.
        /// </summary>
        public string GetValue(string section, string key)
        {
            List<string> lines = SplitLines(File.ReadAllText(path, Encoding.Default));
            int index = FindKey(lines, section, key);
            if (index < 0)
            {
                return "";
            }
            string line = lines[index];
            return line.Substring(line.IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Gives 0 for a missing key or a value that is not a number.
        /// </summary>
        public double GetDoubleValue(string section, string key)
        {
            double value;
            if (double.TryParse(GetValue(section, key), out value))
            {
                return value;
            }
            return 0;
        }

        /// <summary>
        /// Replaces the key's value. A key missing from its section is added after the section's
        /// last line, and a missing section is added at the end of the file.
        /// </summary>
        public void SetValue(string section, string key, string value)
        {
            string text = File.ReadAllText(path, Encoding.Default);
            string newLine = text.Contains("\n") && !text.Contains("\r\n") ? "\n" : "\r\n";
            List<string> lines = SplitLines(text);
            int index = FindKey(lines, section, key);
            if (index >= 0)
            {
                string line = lines[index];
                lines[index] = line.Substring(0, line.IndexOf('=') + 1) + value;
            }
            else
            {
                int last = FindSectionEnd(lines, section);
                if (last < 0)
                {
                    if (lines.Count > 0 && lines[lines.Count - 1] != "")
                    {
                        lines.Add("");
                    }
                    lines.Add("[" + section.Trim() + "]");
                    last = lines.Count - 1;
                }
                lines.Insert(last + 1, key.Trim() + "=" + value);
            }
            File.WriteAllBytes(path, Encoding.Default.GetBytes(string.Join(newLine, lines.ToArray()) + newLine));
        }

        private static List<string> SplitLines(string text)
        {
            List<string> lines = new List<string>(text.Replace("\r\n", "\n").Split('\n'));
            if (lines[lines.Count - 1] == "")
            {
                lines.RemoveAt(lines.Count - 1);
            }
            return lines;
        }

        /// <summary>
        /// Gives the section name when the line is a section header, else null.
        /// </summary>
        private static string SectionName(string line)
        {
            string trimmed = line.Trim();
            if (trimmed.StartsWith("[") && trimmed.EndsWith("]"))
            {
                return trimmed.Substring(1, trimmed.Length - 2).Trim();
            }
            return null;
        }

        private static bool SameName(string a, string b)
        {
            return string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        private static int FindKey(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string name = SectionName(lines[i]);
                if (name != null)
                {
                    inSection = SameName(name, section);
                }
                else if (inSection && !lines[i].TrimStart().StartsWith(";") && lines[i].IndexOf('=') > 0
                    && SameName(lines[i].Substring(0, lines[i].IndexOf('=')), key))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Gives the index of the section's last non-blank line, or -1 when there is no such
        /// section.
        /// </summary>
        private static int FindSectionEnd(List<string> lines, string section)
        {
            int last = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string name = SectionName(lines[i]);
                if (name != null)
                {
                    if (inSection)
                    {
                        break;
                    }
                    inSection = SameName(name, section);
                }
                if (inSection && lines[i].Trim() != "")
                {
                    last = i;
                }
            }
            return last;
        }
    }
}
