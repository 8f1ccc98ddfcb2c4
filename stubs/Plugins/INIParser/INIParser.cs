// Stand-in for INIParser (global namespace): reads ini text into sections and keys, and writes values back, as GameIni uses it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

public class INIParser
{
    readonly Dictionary<string, Dictionary<string, string>> m_Sections = new Dictionary<string, Dictionary<string, string>>();

    public string FileName { get; set; }

    /// <summary>Parses "[section]" lines and "key=value" lines (";" and "#" start comments; a UTF-8 BOM is skipped).</summary>
    public void Open(byte[] data)
    {
        m_Sections.Clear();
        string text = new UTF8Encoding(false).GetString(data ?? new byte[0]).TrimStart('\uFEFF');
        Dictionary<string, string> section = Section("");
        using (StringReader reader = new StringReader(text))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#') continue;
                if (line[0] == '[' && line.EndsWith("]"))
                {
                    section = Section(line.Substring(1, line.Length - 2).Trim());
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                section[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }
    }

    Dictionary<string, string> Section(string name)
    {
        Dictionary<string, string> s;
        if (!m_Sections.TryGetValue(name, out s))
        {
            s = new Dictionary<string, string>();
            m_Sections[name] = s;
        }
        return s;
    }

    public bool IsKeyExists(string SectionName, string Key)
    {
        Dictionary<string, string> s;
        return m_Sections.TryGetValue(SectionName, out s) && s.ContainsKey(Key);
    }

    public string ReadValue(string SectionName, string Key, string DefaultValue)
    {
        Dictionary<string, string> s;
        string v;
        return m_Sections.TryGetValue(SectionName, out s) && s.TryGetValue(Key, out v) ? v : DefaultValue;
    }

    /// <summary>
    /// Only the table in memory changes, and FileName is never used, so nothing reaches disk;
    /// INIParser itself can write its values back to the file it opened.
    /// </summary>
    public void WriteValue(string SectionName, string Key, string Value)
    {
        Section(SectionName)[Key] = Value;
    }
}
